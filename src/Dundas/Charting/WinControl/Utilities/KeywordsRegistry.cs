using System;
using System.Collections.Generic;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Keywords that the chart replaces in the texts of its series and data points, for the
	/// keyword editors to offer; the chart holds one as a service.
	/// </summary>
	public class KeywordsRegistry
	{
		#region Fields

		// Keywords, each keyword before the ones that start its text
		private List<KeywordInfo> keywordsList = new List<KeywordInfo>();

		#endregion

		#region Constructor

		/// <summary>
		/// A registry of the keywords of the data point texts.
		/// </summary>
		public KeywordsRegistry()
		{
			string types = "Series,DataPoint";
			string labelProperties = "Label,AxisLabel";
			this.keywordsList.Add(new KeywordInfo("X value", "#VALX", null, "X value of the data point.", types, labelProperties, true, false));
			this.keywordsList.Add(new KeywordInfo("Y value", "#VAL", null, "Y value of the data point; Y2, Y3 ... give its other Y values.", types, labelProperties, true, true));
			this.keywordsList.Add(new KeywordInfo("Series name", "#SERIESNAME", new string[] { "#SER" }, "Name of the series.", types, labelProperties, false, false));
			this.keywordsList.Add(new KeywordInfo("Axis label", "#AXISLABEL", null, "Axis label of the data point.", types, "Label", false, false));
			this.keywordsList.Add(new KeywordInfo("Point index", "#INDEX", null, "Index of the data point in its series.", types, labelProperties, false, false));
		}

		#endregion

		#region Properties

		/// <summary>
		/// Keywords of the registry.
		/// </summary>
		public List<KeywordInfo> KeywordsList
		{
			get { return this.keywordsList; }
		}

		#endregion
	}

	/// <summary>
	/// A keyword of the chart's texts: what it stands for, where it applies, and whether it
	/// takes a Y value index and a format.
	/// </summary>
	public class KeywordInfo
	{
		#region Fields

		// Other keywords that stand for the same value
		private string[] keywordAliases;

		#endregion

		#region Constructor

		/// <summary>
		/// A keyword, its aliases (or null), and the comma separated type and property names
		/// that it applies to.
		/// </summary>
		public KeywordInfo(string name, string keyword, string[] keywordAliases, string description, string appliesToTypes, string appliesToProperties, bool supportsFormatting, bool supportsValueIndex)
		{
			this.Name = name;
			this.Keyword = keyword;
			this.keywordAliases = (keywordAliases != null) ? keywordAliases : new string[0];
			this.Description = description;
			this.AppliesToTypes = appliesToTypes;
			this.AppliesToProperties = appliesToProperties;
			this.SupportsFormatting = supportsFormatting;
			this.SupportsValueIndex = supportsValueIndex;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Name of the keyword shown in the keyword editor.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// The keyword that the keyword editor inserts.
		/// </summary>
		public string Keyword { get; private set; }

		/// <summary>
		/// What the keyword stands for.
		/// </summary>
		public string Description { get; private set; }

		/// <summary>
		/// Comma separated names of the types whose texts take the keyword.
		/// </summary>
		public string AppliesToTypes { get; private set; }

		/// <summary>
		/// Comma separated names of the properties whose texts take the keyword.
		/// </summary>
		public string AppliesToProperties { get; private set; }

		/// <summary>
		/// True when a format in braces may follow the keyword.
		/// </summary>
		public bool SupportsFormatting { get; private set; }

		/// <summary>
		/// True when a Y value index (Y2, Y3 ...) may follow the keyword.
		/// </summary>
		public bool SupportsValueIndex { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// The keyword, then its aliases.
		/// </summary>
		public string[] GetKeywords()
		{
			string[] keywords = new string[this.keywordAliases.Length + 1];
			keywords[0] = this.Keyword;
			this.keywordAliases.CopyTo(keywords, 1);
			return keywords;
		}

		/// <summary>
		/// Name of the keyword, as the keyword editor's list shows it.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		#endregion
	}
}
