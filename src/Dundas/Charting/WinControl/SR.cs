/*
 * Holds fixed English texts as static members: tokens used when custom attribute strings are split
 * and joined, exception messages, labels for the point-label number formats, and message starts
 * for chart commands. Each property returns the same literal on every call and builds nothing.
 * Each method with parameters puts names or types into a template through string.Format under the
 * current culture; a null argument is formatted as an empty slot, not an error. Every member shown
 * is static and none keeps state, so calls can come in any order.
 */
using System;
using System.Globalization;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Texts of the chart's exceptions and the reserved tokens of the custom attribute strings.
	/// </summary>
	internal class SR
	{
		#region Custom attribute string tokens

		// An escaped comma or equal sign in a custom attribute value ("\," and "\=").
		internal static string KeySCReplacedReservedChartBackComma { get { return "\\,"; } }
		/// <summary>
		/// In C# source the doubled backslash stands for one backslash, so each of these two values
		/// is two characters long: a backslash, then the sign.
		/// </summary>
		internal static string KeySCReplacedReservedChartBackEqual { get { return "\\="; } }

		// Tokens that stand for an escaped comma or equal sign while the string is split.
		internal static string KeySCReplacedReservedChartAsterix { get { return "\\x45"; } }
		/// <summary>
		/// Neither token contains a comma or an equal sign, so splitting the text on those signs
		/// leaves each token whole.
		/// </summary>
		internal static string KeySCReplacedReservedChartAsterixEqual { get { return "\\x46"; } }

		/// <summary>
		/// A comma and one space separate the pairs, and the equal sign below joins each name to
		/// its value, as in "A=1, B=2".
		/// </summary>
		internal static string DescriptionAttributeSeparatorClaim { get { return ", "; } }
		internal static string DescriptionAttributeSeparatorAssignment { get { return "="; } }

		#endregion

		#region Exception texts

		/// <summary>
		/// These messages have no placeholders and are returned as complete sentences; most of the
		/// ones after this name the only element type that their collection accepts.
		/// </summary>
		internal static string ExceptionCustomAttributeIsMalformed { get { return "Custom attribute is not in the 'name=value, name=value' format."; } }
		internal static string ExceptionCustomLabelCollectionAddType { get { return "Only objects of type CustomLabel can be added to the custom labels collection."; } }
		internal static string ExceptionCustomLabelCollectionInsertType { get { return "Only objects of type CustomLabel can be inserted into the custom labels collection."; } }
		internal static string ExceptionIndexerTypeInvalid { get { return "Invalid indexer argument type. An integer index or a string name is expected."; } }
		internal static string ExceptionItemInsertedNotStripLine { get { return "Only objects of type StripLine can be added to the strip lines collection."; } }
		internal static string ExceptionLegendItemsCollectionAddInvalidType { get { return "Only objects of type LegendItem can be added to the legend items collection."; } }
		internal static string ExceptionLegendItemsCollectionInsertInvalidType { get { return "Only objects of type LegendItem can be inserted into the legend items collection."; } }
		internal static string ExceptionSeriesCollectionIncorrectType { get { return "Only objects of type Series can be added to the series collection."; } }
		internal static string ExceptionSeriesCollectionIndexerInvalidParameter { get { return "Series collection indexer accepts an integer index or a string name only."; } }
		internal static string ExceptionSeriesIndexerInvalidParameter { get { return "Series can be set by an integer index or a string name only."; } }
		internal static string ExceptionChartAreaObjectRequired { get { return "Only objects of type ChartArea can be added to the chart areas collection."; } }
		internal static string ExceptionLegendObjectRequired { get { return "Only objects of type Legend can be added to the legends collection."; } }
		internal static string ExceptionTitleObjectRequired { get { return "Only objects of type Title can be added to the titles collection."; } }
		internal static string ExceptionDataPointValueIsNotNumeric { get { return "Data point values must be numeric, DateTime or String (for X values) objects."; } }

		/// <summary>
		/// The interval type is placed in quotes: "Weeks" gives "Interval type 'Weeks' is not
		/// supported by custom labels."
		/// </summary>
		internal static string ExceptionCustomLabelTypeUnsupported(string type)
		{
			return string.Format(CultureInfo.CurrentCulture, "Interval type '{0}' is not supported by custom labels.", type);
		}

		/// <summary>
		/// "Series1" gives "No element with the name 'Series1' was found."
		/// </summary>
		internal static string ExceptionIndexerTypeInvalidFormat(string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "No element with the name '{0}' was found.", name);
		}

		/// <summary>
		/// The name is quoted as given, so an empty name gives "A series with the name '' already
		/// exists in the collection."
		/// </summary>
		internal static string ExceptionSeriesWithNameAlreadyExists(string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "A series with the name '{0}' already exists in the collection.", name);
		}

		internal static string ExceptionSeriesWithNameNotFound(string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "A series with the name '{0}' was not found.", name);
		}

		internal static string ExceptionSubAxisDuplicatedName(string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "A sub-axis with the name '{0}' already exists.", name);
		}

		/// <summary>
		/// Used with the name that a sub-axis is being given, while the method above covers a
		/// sub-axis that is being added.
		/// </summary>
		internal static string ExceptionSubAxisDuplicatedNameChange(string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "The sub-axis name '{0}' is already used by another sub-axis.", name);
		}

		/// <summary>
		/// The element type is inserted as written, so "legend" and "Legend1" give "A legend with
		/// the name 'Legend1' was not found."
		/// </summary>
		internal static string ExceptionNameNotFound(string elementType, string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "A {0} with the name '{1}' was not found.", elementType, name);
		}

		internal static string ExceptionNameAlreadyExists(string elementType, string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "A {0} with the name '{1}' already exists in the collection.", elementType, name);
		}

		#endregion

		#region Property dialog texts

		// Number formats of the point labels
		internal static string DescriptionPropertyDialogPointLabelsCurrency { get { return "Currency"; } }
		internal static string DescriptionPropertyDialogPointLabelsScientific { get { return "Scientific"; } }
		internal static string DescriptionPropertyDialogPointLabelsFixed { get { return "Fixed point"; } }
		internal static string DescriptionPropertyDialogPointLabelsGeneral { get { return "General"; } }
		internal static string DescriptionPropertyDialogPointLabelsNumber { get { return "Number"; } }
		internal static string DescriptionPropertyDialogPointLabelsPercent { get { return "Percent"; } }

		#endregion

		#region Command exception texts

		/// <summary>
		/// These end in a colon and a space, so the command name, parameter text or value can be
		/// appended after them to form the full message.
		/// </summary>
		internal static string ExceptionChartCommandNotFound { get { return "The chart has no command of the name: "; } }
		internal static string ExceptionCommandParametersInvalid { get { return "Command parameters are not in the 'name=value, name=value' format: "; } }
		internal static string ExceptionTypeConverterFormatInvalid { get { return "The value is not in the format of the type converter: "; } }
		/// <summary>
		/// Returns only the word destinationType, which reads as a parameter name and not as a
		/// sentence.
		/// </summary>
		internal static string ExceptionTypeConverterDestinationTypeIsNull { get { return "destinationType"; } }

		#endregion
	}
}
