using System;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace App.ChartStyling
{
    /// <summary>
    /// Class implements helper methods for Label text formatting.
    /// </summary>
    internal class LabelFormatter
    {

        #region LabelFormating and LabelDesign methods

        /// <summary>
        /// Formats the label text using the specified format string and value type.
        /// </summary>
        /// <param name="chart">Chart object.</param>
        /// <param name="pointOrAxisLabel">Data point or Axis label object.</param>
        /// <param name="itemValue">The item value.</param>
        /// <param name="valueFormat">The value format.</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="element">The chart element.</param>
        /// <returns>Formatted value.</returns>
        public static string FormatLabel(Dundas.Charting.WinControl.Chart chart, Object pointOrAxisLabel, double itemValue, string valueFormat, Dundas.Charting.WinControl.ChartValueTypes valueType, Dundas.Charting.WinControl.ChartElementType element)
        {

            // This overload always raises the label text event for data points.
            return LabelFormatter.FormatLabel(chart, pointOrAxisLabel, itemValue, valueFormat, valueType, element, true);

        }

        /// <summary>
        /// Formats the label text using the specified format string and value type.
        /// </summary>
        /// <param name="chart">Chart object.</param>
        /// <param name="pointOrAxisLabel">Data point or Axis label object.</param>
        /// <param name="itemValue">The item value.</param>
        /// <param name="valueFormat">The value format.</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="element">The chart element.</param>
        /// <param name="raiseEvent">True to raise the label text event.</param>
        /// <returns>Formatted value.</returns>
        public static string FormatLabel(Dundas.Charting.WinControl.Chart chart, Object pointOrAxisLabel, double itemValue, string valueFormat, Dundas.Charting.WinControl.ChartValueTypes valueType, Dundas.Charting.WinControl.ChartElementType element, bool raiseEvent)
        {

            // Calculate new label text
            string text = LabelFormatter.FormatValue(chart, pointOrAxisLabel, itemValue, valueFormat, valueType, element);

            // The text can only be replaced for data points, and only when chart.HasDataPointLabelTextHandler() returns true.
            // Axis labels always keep the formatted text.
            if (chart.HasDataPointLabelTextHandler() && element == Dundas.Charting.WinControl.ChartElementType.DataPoint)
            {
                // Callers pass false to get the formatted text without handlers being given a
                // chance to change it.
                if (raiseEvent)
                {
                    // Raise Label Text changing event
                    Dundas.Charting.WinControl.DataPointLabelTextEventArgs eventArgs = new Dundas.Charting.WinControl.DataPointLabelTextEventArgs(text, (Dundas.Charting.WinControl.DataPoint)pointOrAxisLabel);
                    // Handlers receive the formatted text together with the data point, and they
                    // may assign a new value to Text.
                    chart.OnDataPointLabelText(eventArgs);
                    // Whatever the handlers leave in Text becomes the final label, including an
                    // empty string.
                    text = eventArgs.Text;
                }
            }

            return text;

        }

        /// <summary>
        /// Formats the label text using the specified format string and value type.
        /// </summary>
        /// <param name="chart">Chart object.</param>
        /// <param name="pointOrAxisLabel">Data point or Axis label object.</param>
        /// <param name="itemValue">The item value.</param>
        /// <param name="valueFormat">The value format.</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="element">The chart element.</param>
        /// <returns>Formatted value.</returns>
        private static string FormatValue(Dundas.Charting.WinControl.Chart chart, Object pointOrAxisLabel, double itemValue, string valueFormat, Dundas.Charting.WinControl.ChartValueTypes valueType, Dundas.Charting.WinControl.ChartElementType element)
        {

            // Init format string
            string format = valueFormat ?? "";

            // Get original text
            string text = "";

            // Check value format for correct custom format
            if (format != null && format.Length > 0)
            {

                // Check if the value contains "{" character
                int index = format.IndexOf('{', 0);
                // Every placeholder that is not already "{0..." gets a "0" inserted after its
                // brace. "{:N2}" becomes "{0:N2}", so all placeholders refer to the single
                // argument.
                if (index >= 0)
                {
                    while (index >= 0)
                    {

                        // No need to add "0" for "{0}" format
                        if (!format.Substring(index).StartsWith("{0}"))
                        {

                            // Skip escaped "{{" sequence
                            if (index >= 1 && format.Substring(index - 1, 1) == "{")
                            {
                                // The second brace of "{{" is skipped so the escaped brace is not
                                // turned into a placeholder.
                                index = format.IndexOf('{', index + 1);
                                continue;
                            }

                            // Append "0" after "{"
                            format = format.Insert(index + 1, "0");

                        }

                        // Find next "{"
                        index = format.IndexOf('{', index + 1);
                    }
                }
                else
                {

                    // Convert format "currency" to "{0:currency}"
                    format = "{0:" + format + "}";

                }
            }

            // Date and time format values
            if (valueType == Dundas.Charting.WinControl.ChartValueTypes.DateTime ||
                valueType == Dundas.Charting.WinControl.ChartValueTypes.Date)
            {

                // Add default format for value of Date or DateTime format
                if (format.Length == 0)
                {
                    // Date values are OLE Automation dates, and an empty pattern falls back to the
                    // short date pattern of the current culture.
                    format = "{0:d}";
                }

                // Get formated value
                text = String.Format(format, DateTime.FromOADate(itemValue)); 
                
            }
            else if (valueType == Dundas.Charting.WinControl.ChartValueTypes.Time)
            {

                // Add default format for value of Time format
                if (format.Length == 0)
                {
                    // An empty pattern for Time values falls back to the short time pattern of the
                    // current culture.
                    format = "{0:t}";
                }

                // Get formated value
                text = String.Format(format, DateTime.FromOADate(itemValue)); 
                
            }
            else
            {

                // Percentage format
                bool failed = false;
                bool isPercent = false;
                // Percent patterns are recognised only by position, assuming the "{0:" prefix
                // built above. "{0:P}", "{0:P2}" and "{0:P12}" have 'P' at index 3 and lengths 5,
                // 6 and 7.
                if (format.Length >= 5 && format.Length <= 7)
                {
                    if (format[3] == 'P' || format[3] == 'p')
                    {
                        // {0:Pdd}
                        if (format.Length == 7 && Char.IsDigit(format[4]) && Char.IsDigit(format[5]))
                        {
                            isPercent = true;
                        }
                        else if (format.Length == 6 && Char.IsDigit(format[4]))
                        {
                            // {0:Pd}
                            isPercent = true;
                        }
                        else if (format.Length == 5)
                        {
                            // {0:P}
                            isPercent = true;
                        }
                    }
                }

                // Check spesial "%" percentage symbol
                if (!isPercent)
                {
                    // A '%' counts only when a character precedes it and that character is not a
                    // backslash, so an escaped "\%" prints literally without dividing the value.
                    int percentIndex = 0;
                    while ((percentIndex = format.IndexOf('%', percentIndex)) >= 0)
                    {
                        if (percentIndex > 0 && format[percentIndex - 1] != '\\')
                        {
                            isPercent = true;
                        }
                        ++percentIndex;
                    }
                }

                // Adjust value for percentage
                if (isPercent)
                {
                    // Percent formats multiply by 100, so the value is divided first. With
                    // "{0:P0}", 50 becomes 0.5 and prints as "50 %", not "5,000 %".
                    itemValue = itemValue / 100;
                }

                // Add default format
                if (format.Length == 0)
                {
                    // Without a pattern, at most two decimals are shown and trailing zeros are
                    // dropped. 3.14159 gives "3.14" and 2.0 gives "2".
                    format = "{0:0.##}";
                }

                // Generate formated text
                try
                {
                    // String.Format throws a FormatException when the pattern does not suit a
                    // double, for example an integer-only specifier such as "X".
                    text = String.Format(format, itemValue);
                }
                catch (System.Exception)
                {
                    failed = true;
                }

                // Try long type
                if (failed)
                {
                    failed = false;
                    try
                    {
                        // Integer-only patterns are retried with the value truncated to long. With
                        // "{0:X}", 255.7 becomes 255 and prints "FF".
                        text = String.Format(format, (long)itemValue);
                    }
                    catch (System.Exception)
                    {
                        failed = true;
                    }
                }
                if (failed)
                {
                    // When both attempts fail, the caller's unmodified pattern is returned as the
                    // label text instead of throwing.
                    return valueFormat;
                }
            }
            return text;
        }

        #endregion

    }
}
