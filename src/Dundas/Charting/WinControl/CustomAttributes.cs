using Dundas.Charting.WinControl;
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl.Utilities;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A <see cref="T:Dundas.Charting.WinControl.CustomAttributes" /> accepts, stores and modifies custom (<see cref="T:Dundas.Charting.WinControl.DataPoint" />, <see cref="T:Dundas.Charting.WinControl.Series" />, <see cref="T:Dundas.Charting.WinControl.ChartArea" /> or <see cref="T:Dundas.Charting.WinControl.Chart" />) attributes.
	/// </summary>
	[TypeConverter(typeof(CustomAttributesConverter))]
	public class CustomAttributes
	{
		internal DataPointAttributes Owner;

		/// <summary>
		/// Constructor
		/// </summary>
		public CustomAttributes(DataPointAttributes attributes)
		{
			Owner = attributes;
		}

		internal string GetAttributeString()
		{
			return this.GetFilteredAttributeString(true);
		}

		internal string GetFilteredAttributeString(bool isContinue)
		{
			// Get current list
			string strCustomAttributes = this.Owner.CustomAttributes;

			// Set default result
			string strResult = string.Empty;

			// Get container series
			Series container = (this.Owner is Series)?(Series)this.Owner:this.Owner.series;

			// Get registered attributes
			CustomAttributeRegistry registry = (CustomAttributeRegistry)container.chart.serviceContainer.GetService(typeof(CustomAttributeRegistry));

			// Replace back reserved chars
			strCustomAttributes = strCustomAttributes.Replace(SR.KeySCReplacedReservedChartBackComma, SR.KeySCReplacedReservedChartAsterix);
			// Escaped commas and equal signs are turned into placeholder tokens first, so the
			// splits on ',' and '=' below do not break inside a value.
			strCustomAttributes = strCustomAttributes.Replace(SR.KeySCReplacedReservedChartBackEqual , SR.KeySCReplacedReservedChartAsterixEqual);

			// Check if attributes exists
			if(strCustomAttributes.Length > 0)
			{
				// Split atrributes
				string[] strAtrributesList = strCustomAttributes.Split(',');

				// Process all attributes
				foreach(string strAttribute in strAtrributesList)
				{
					// Split attribute name and value
					string[] strNameValue = strAttribute.Split('=');

					// Check if properly formed
					if(strNameValue.Length != 2)
					{
						// An entry without exactly one '=' (none, or more than one) makes the
						// whole string fail, not just that entry.
						throw(
							new System.FormatException(
							SR.ExceptionCustomAttributeIsMalformed)
							);
					}

					// Trim name and value
					strNameValue[0] = strNameValue[0].Trim();
					strNameValue[1] = strNameValue[1].Trim();

					// Check for empty name
					if(strNameValue[0].Length == 0)
					{
						// A blank name, such as " =5", is also rejected.
						throw(
							new System.FormatException(
							SR.ExceptionCustomAttributeIsMalformed)
							);
					}

					// Check for existance in registered attributes
					bool	validAttribute = true;
					// Compared case-insensitively, so a name differing only in letter case still
					// counts as registered.
					foreach(CustomAttributeInfo attrib in registry.CustomAttributesInfo)
					{
						if(string.Compare(attrib.Name, strNameValue[0], true) == 0)
						{
							// Note the inverted sense: the flag is cleared when the name is
							// registered, so true means unregistered.
							validAttribute = false;
						}
					}

					// Check if need to return valid or not valid
					if(validAttribute == isContinue)
					{
						// Add comma
						if(strResult.Length > 0)
						{
							strResult += SR.DescriptionAttributeSeparatorClaim;
						}

						// Replace reserved chars
						string strAttributeValue = strNameValue[1].Replace(
							SR.KeySCReplacedReservedChartAsterix,
							SR.KeySCReplacedReservedChartBackComma);
						// Placeholders in the value are turned back into escaped separators before
						// it is written out.
						strAttributeValue = strAttributeValue.Replace(
							SR.KeySCReplacedReservedChartAsterixEqual,
							SR.KeySCReplacedReservedChartBackEqual);

						// Add name/value pair to the result string
						strResult += strNameValue[0] + SR.DescriptionAttributeSeparatorAssignment + strAttributeValue;
					}
				}
			}

			return strResult;
		}

		internal void AppendCustomAttributes(string newList)
		{
			// Registered entries are kept and unregistered ones dropped, so the new list is added
			// to the registered part.
			string list = this.GetFilteredAttributeString(false);
			// An empty new list leaves only the registered entries.
			if(newList.Length > 0)
			{
				if(list.Length > 0)
				{
					list += SR.DescriptionAttributeSeparatorClaim;
				}
				list += newList;
			}
			Owner.CustomAttributes = list;
		}

		/// <summary>
		/// Overrides an Equals function
		/// </summary>
		/// <param name="obj">Object to compare to</param>
		/// <returns>Always false</returns>
		public override bool Equals(object obj)
		{
			// Never equal, even to itself.
			return false;
		}
		
		/// <summary>
		/// Overrides a GetHashCode function
		/// </summary>
		/// <returns>Hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
