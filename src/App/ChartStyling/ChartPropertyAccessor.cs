/*
 * Two static wrappers route property access by numeric id through one shared AccessProperty call,
 * differing only in the flag, name and reader they pass.
 */
#pragma warning disable 1591

namespace App.ChartStyling
{
    /// <summary>
    /// Internally used utility methods and features
    /// </summary>
    internal partial class ChartPropertyAccessor
    {
        internal static object Read(object target, short propertyId)
        {
            return AccessProperty(target, propertyId, false, string.Empty, null);
        }

        internal static void ReadFrom(object target, short propertyId, string name, System.IO.BinaryReader reader)
        {
            // Any value AccessProperty returns is discarded here, unlike in Read.
            AccessProperty(target, propertyId, true, name, reader);
        }
    }
}
#pragma warning restore 1591
