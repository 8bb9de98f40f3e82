using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
#region AnchorPointValueConverter class

namespace Dundas.Charting.WinControl.Design
{
    /// <summary>
    /// Provides the converter that is used to convert the data point into a string.
    /// </summary>
    public class AnchorPointValueConverter :TypeConverter
    {
        /// <summary>
        /// Converts the value to string.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value">Value to convert.</param>
        /// <param name="destinationType">Destination type.</param>
        /// <returns>Converted value/</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,Type destinationType)
        {
            // Only conversion to string is customised. Every other destination type goes to the
            // base converter.
            if(destinationType == typeof(string))
            {
                // A property grid shows an unset reference as "None" instead of an empty cell.
                if(value == null)
                    return "None";
                if(value is DataPoint)
                {
                    DataPoint point = (DataPoint)value;
                    // A point not attached to a series has no name or position to show, so it
                    // falls through to the base converter.
                    if(point.series != null)
                    {
                        // IndexOf is zero-based, so one is added. The third point of a series
                        // named "S" reads "S: Point #3".
                        int index = point.series.Points.IndexOf(point) + 1;
                        return point.series.Name + ": Point #" + index.ToString();
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

#endregion

#region AnnotationAxisValueConverter class

namespace Dundas.Charting.WinControl.Design
{
    /// <summary>
    /// Provides the converter that is used to convert the axis into a string.
    /// </summary>
    public class AnnotationAxisValueConverter :TypeConverter
    {
        /// <summary>
        /// Converts the value to string.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value">Value to convert.</param>
        /// <param name="destinationType">Destination type.</param>
        /// <returns>Converted value/</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,Type destinationType)
        {
            // Only conversion to string is customised. Other destination types use the base
            // converter.
            if(destinationType == typeof(string))
            {
                if(value == null)
                    return "None";
                if(value is Axis)
                {
                    Axis axis = ((Axis)value);
                    // An axis with no chart area falls through to the base converter.
                    if(axis.ParentChartArea != null)
                    {
                        // The result is the parent's name and the axis name joined by ": ".
                        return axis.ParentChartArea.Name + ": " + axis.Name;
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    } // class AnnotationAxisValueConverter
} // namespace Dundas.Charting.WinControl.Design
#endregion
