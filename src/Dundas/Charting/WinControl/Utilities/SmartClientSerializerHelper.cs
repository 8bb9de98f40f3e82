using System;
using System.Xml.Serialization;
using System.IO;

namespace Dundas.Charting.WinControl.Utilities
{
    internal partial class SmartClientSerializerHelper
    {
        // DESC : Get property value from serialized object.
        //
        // PARA : obj         - reference to the serialized object.
        //        propertyId  - identifier of property we want to extract.
        // RETN : extracted value
        //
        internal static object GetPropertyValue(object obj, short propertyId)
        {
            // Reading goes through the same dispatcher as writing, with the set flag false; the
            // empty text and null reader are placeholders, since no value is supplied when only
            // extracting.
            return SetGetPropertyValue(obj, propertyId, false, String.Empty, null);
        }

        // DESC : Set serialized property value of supplied object
        //
        // PARA : obj             - serialized object
        //        propertyId      - id of property we want to set
        //        propertyValue   - value we want to set
        //        binaryReader    - binary reader that could be used
        // RETN : void
        //
        internal static void SetPropertyValue(object obj, short propertyId, string propertyValue, BinaryReader binaryReader)
        {
            // Setting uses the shared dispatcher with the set flag true; its returned value is
            // discarded.
            SetGetPropertyValue(obj, propertyId, true, propertyValue, binaryReader);
        }
    }
}
