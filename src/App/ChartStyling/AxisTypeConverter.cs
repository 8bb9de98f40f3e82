/*
 * Converts axis values for the property grid without offering expandable sub-properties.
 * Converting to string always gives the same fixed decoded text, whatever the value, and every
 * other target type is handled by the base converter.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dundas.Charting.WinControl;
using System.ComponentModel.Design;

namespace App.ChartStyling
{
    internal class AxisTypeConverter : TypeConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
                               System.Globalization.CultureInfo culture,
                               object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            
                return (StringDecoder.Decode("ᒑᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒒ"));
            
            else            
            
                return base.ConvertTo(context, culture,
                                       value, destinationType);
        }
    }   
}
