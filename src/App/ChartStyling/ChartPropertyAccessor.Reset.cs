/*
 * Turns a short property token and a chart object into either a reset call or a ShouldSerialize
 * query on that object, so callers can restore a default or learn whether a value is set away from
 * its default. TryResetOrQuerySerialization tests the object against Chart, DataPoint,
 * DataPointAttributes, LegendCellColumn and LegendCell in that order, and within each type
 * compares the token against fixed values. A matching pair runs one library call and returns true;
 * anything else falls through to false. The reset flag chooses between the two actions, but some
 * tokens support only one of them, so a token can be handled for reset and unhandled for query, or
 * the reverse.
 */
namespace App.ChartStyling
{
    using Dundas.Charting.WinControl;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;


    internal partial class ChartPropertyAccessor
    {
        /// <summary>
        /// Resets property or checks shouldSerialize(get only) if property has non-default value.
        /// </summary>
        /// <param name="propertyObject">Property object.</param>
        /// <param name="token">Handle of the property.</param>
        /// <param name="reset">If true, property is reset.</param>
        /// <param name="shouldSer">ShouldSerialize result; true if the property is not handled.</param>
        /// <returns>Property supported.</returns>
        internal static bool TryResetOrQuerySerialization(object propertyObject, short token, bool reset, out bool shouldSer)
        {
            // Assigned before any test so every exit path leaves shouldSer set. A false return
            // therefore always comes with shouldSer true, and callers must check the return value
            // before relying on shouldSer.
            shouldSer = true;

            // Chart methods/properties:
            if (propertyObject is Chart)
            {
                // Chart supports only the reset side of this token. With reset false this branch
                // does nothing, so control moves on to the later type tests and, unless one of
                // them matches, ends at false with shouldSer still true.
                if (token == -4213)		// Chart.PaletteCustomColors reset
                {
                    if (reset)
                    {
                        ((Chart)propertyObject).ResetPaletteCustomColors();
                        // Neither reset-only block touches shouldSer, so a handled reset returns
                        // true while shouldSer keeps the initial true.
                        return true;
                    }
                }
            }

            // DataPoint methods/properties:
            if (propertyObject is DataPoint)
            {
                // Like the Chart case, YValues is reset-only, and a query for this token is not
                // answered here. The type tests are separate if statements rather than else-if, so
                // an object that is also a DataPointAttributes still reaches that block with the
                // same token. No token in that chain equals this one, however.
                if (token == 26130)		// DataPoint.YValues reset 
                {
                    if (reset)
                    {
                        ((DataPoint)propertyObject).ResetYValues();
                        // Returning here stops a DataPoint reset from continuing into the
                        // DataPointAttributes and legend checks below.
                        return true;
                    }
                }
            }

            // DataPointAttributes methods/properties:
            if (propertyObject is DataPointAttributes)
            {
                // Each token in this chain pairs a Reset method with its matching ShouldSerialize
                // method, so a match always returns true whichever way reset is set. For example,
                // token -339 with reset false assigns shouldSer from ShouldSerializeLabel() and
                // returns true. The same token with reset true calls ResetLabel() and returns
                // true, leaving shouldSer at its initial true.
                if (token == -339)		// Label method
                {
                    // The second condition is the complement of the first, so exactly one of the
                    // two calls runs for a matching token and the branch never falls out to the
                    // next type test.
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabel(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabel(); return true; }
                }
                else if (token == -25710)		// AxisLabel method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetAxisLabel(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeAxisLabel(); return true; }
                }
                else if (token == -24298)		// LabelFormat method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabelFormat(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabelFormat(); return true; }
                }
                else if (token == 26265)		// ShowLabelAsValue method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetShowLabelAsValue(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeShowLabelAsValue(); return true; }
                }
                else if (token == -4670)		// Color method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeColor(); return true; }
                }
                else if (token == -9302)		// BorderColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBorderColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBorderColor(); return true; }
                }
                else if (token == -11212)		// BorderStyle method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBorderStyle(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBorderStyle(); return true; }
                }
                else if (token == -21947)		// BorderWidth method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBorderWidth(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBorderWidth(); return true; }
                }
                else if (token == -18821)		// BackImage method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackImage(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackImage(); return true; }
                }
                else if (token == 9060)		// BackImageMode method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackImageMode(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackImageMode(); return true; }
                }
                else if (token == 17734)		// BackImageTransparentColor method
                {
                    // Here, and at the MarkerImageTransparentColor and BackImageAlignment entries,
                    // the called methods use shortened names (TranspColor, Align) that differ from
                    // the property named in the trailing comment. The token still selects that
                    // property's pair.
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackImageTranspColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackImageTranspColor(); return true; }
                }
                else if (token == 3008)		// BackImageAlignment method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackImageAlign(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackImageAlign(); return true; }
                }
                else if (token == -1488)		// BackGradientType method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackGradientType(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackGradientType(); return true; }
                }
                else if (token == 11810)		// BackGradientEndColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackGradientEndColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackGradientEndColor(); return true; }
                }
                else if (token == 32523)		// BackHatchStyle method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetBackHatchStyle(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeBackHatchStyle(); return true; }
                }
                else if (token == 11358)		// Font method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetFont(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeFont(); return true; }
                }
                else if (token == -10723)		// FontColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetFontColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeFontColor(); return true; }
                }
                else if (token == -6039)		// FontAngle method
                {
                    // Tokens are matched by exact equality only, with no range logic, so negative
                    // and positive values are independent keys. All 34 tokens in this chain are
                    // distinct, so reordering the branches would not change which one runs.
                    if (reset) { ((DataPointAttributes)propertyObject).ResetFontAngle(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeFontAngle(); return true; }
                }
                else if (token == -2746)		// MarkerStyle method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerStyle(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerStyle(); return true; }
                }
                else if (token == -202)		// MarkerSize method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerSize(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerSize(); return true; }
                }
                else if (token == -7178)		// MarkerImage method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerImage(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerImage(); return true; }
                }
                else if (token == -31005)		// MarkerImageTransparentColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerImageTranspColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerImageTranspColor(); return true; }
                }
                else if (token == -16176)		// MarkerColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerColor(); return true; }
                }
                else if (token == 17848)		// MarkerBorderColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerBorderColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerBorderColor(); return true; }
                }
                else if (token == -7345)		// MarkerBorderWidth method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetMarkerBorderWidth(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeMarkerBorderWidth(); return true; }
                }
                else if (token == -8514)		// ToolTip method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetToolTip(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeToolTip(); return true; }
                }
                else if (token == 24792)		// ShowInLegend method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetShowInLegend(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeShowInLegend(); return true; }
                }
                else if (token == 16973)		// LegendText method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLegendText(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLegendText(); return true; }
                }
                else if (token == -16309)		// LegendToolTip method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLegendToolTip(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLegendToolTip(); return true; }
                }
                else if (token == -19279)		// LabelBackColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabelBackColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabelBackColor(); return true; }
                }
                else if (token == -2030)		// LabelBorderColor method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabelBorderColor(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabelBorderColor(); return true; }
                }
                else if (token == 28312)		// LabelBorderStyle method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabelBorderStyle(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabelBorderStyle(); return true; }
                }
                else if (token == 13353)		// LabelBorderWidth method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabelBorderWidth(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabelBorderWidth(); return true; }
                }
                else if (token == -4562)		// LabelToolTip method
                {
                    if (reset) { ((DataPointAttributes)propertyObject).ResetLabelToolTip(); return true; }
                    else if (!reset) { shouldSer = ((DataPointAttributes)propertyObject).ShouldSerializeLabelToolTip(); return true; }
                }
            }
            // Margins has only a query side. With reset true this block and the next do nothing,
            // and the call ends at false with shouldSer true.
            if (propertyObject is LegendCellColumn)
            {
                // The same token is used in both legend blocks and in no DataPointAttributes
                // branch. The type test, not the token, decides which ShouldSerializeMargins runs.
                if (token == -29450)		// Margins get only method
                {
                    if (!reset) { shouldSer = ((LegendCellColumn)propertyObject).ShouldSerializeMargins(); return true; }
                }
            }
            // Tested after LegendCellColumn, so if an object passed both type tests, the earlier
            // block would answer and return before this one is reached.
            if (propertyObject is LegendCell)
            {
                if (token == -29450)		// Margins get only method
                {
                    if (!reset) { shouldSer = ((LegendCell)propertyObject).ShouldSerializeMargins(); return true; }
                }
            }
            // Reached for an unrecognised type, an unrecognised token for a recognised type, or a
            // known token whose requested action (reset or query) that type does not provide.
            return false;
        }
    }
}
