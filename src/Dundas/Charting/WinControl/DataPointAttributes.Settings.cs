/*
 * Adds to the partial DataPointAttributes class string, bool, Color and int attributes that are
 * read and written by name through GetAttribute and SetAttribute. It also adds ShouldSerialize and
 * Reset pairs for these and for other attributes such as Color, Font, the back image, border,
 * label and marker attributes. Each pair works on the attributes dictionary by key:
 * ShouldSerialize reports whether the name is a key in it, and Reset removes the key and calls
 * Invalidate. The ShouldSerializeX and ResetX naming is the pattern that the .NET component model
 * looks up for a property X.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Attributes that the chart saves and loads besides those that the chart types draw, and
	/// the reset and should-serialize methods of the attributes: an attribute is saved when the
	/// point or series sets it itself, and resetting it lets the point take the series' value
	/// again.
	/// </summary>
	public partial class DataPointAttributes
	{
		#region Attributes

		/// <summary>
		/// DataPoint.SetValueXY writes a string X value into this attribute, and
		/// DataPoint.ReplaceKeywords puts this value in place of #AXISLABEL.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("Label of the point on the X axis."), Editor(typeof(Design.KeywordsStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string AxisLabel
		{
			get { return GetAttribute<string>("AxisLabel", string.Empty); }
			// Null becomes string.Empty before storing, so setting null through this property
			// never stores a null; the other string setters here do the same.
			set { SetAttribute("AxisLabel", (value == null) ? string.Empty : value); }
		}

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the data point or series.")]
		public string ToolTip
		{
			get { return GetAttribute<string>("ToolTip", string.Empty); }
			set { SetAttribute("ToolTip", (value == null) ? string.Empty : value); }
		}

		[Category("Legend"), DefaultValue(true), Description("Indicates that the series or point is shown in the legend.")]
		public bool ShowInLegend
		{
			// The true passed to GetAttribute matches DefaultValue(true); keep the two the same
			// when changing either.
			get { return GetAttribute<bool>("ShowInLegend", true); }
			set { SetAttribute("ShowInLegend", value); }
		}

		[Category("Legend"), DefaultValue(""), Description("Text of the legend item.")]
		public string LegendText
		{
			get { return GetAttribute<string>("LegendText", string.Empty); }
			set { SetAttribute("LegendText", (value == null) ? string.Empty : value); }
		}

		[Category("Legend"), DefaultValue(""), Description("Tooltip of the legend item.")]
		public string LegendToolTip
		{
			get { return GetAttribute<string>("LegendToolTip", string.Empty); }
			set { SetAttribute("LegendToolTip", (value == null) ? string.Empty : value); }
		}

		[Category("Label"), DefaultValue(""), Description("Tooltip of the label.")]
		public string LabelToolTip
		{
			get { return GetAttribute<string>("LabelToolTip", string.Empty); }
			set { SetAttribute("LabelToolTip", (value == null) ? string.Empty : value); }
		}

		/// <summary>
		/// The Color attributes carry no DefaultValue attribute, so whether they are saved and how
		/// they are reset rests on ShouldSerializeMarkerColor and ResetMarkerColor below.
		/// </summary>
		[Category("Marker"), Description("Marker color.")]
		public Color MarkerColor
		{
			get { return GetAttribute<Color>("MarkerColor", Color.Empty); }
			set { SetAttribute("MarkerColor", value); }
		}

		[Category("Marker"), Description("Border color of the marker.")]
		public Color MarkerBorderColor
		{
			get { return GetAttribute<Color>("MarkerBorderColor", Color.Empty); }
			set { SetAttribute("MarkerBorderColor", value); }
		}

		[Category("Marker"), DefaultValue(1), Description("Border width of the marker.")]
		public int MarkerBorderWidth
		{
			// The 1 passed to GetAttribute matches DefaultValue(1).
			get { return GetAttribute<int>("MarkerBorderWidth", 1); }
			set { SetAttribute("MarkerBorderWidth", value); }
		}

		[Category("Marker"), Description("Color of the marker image drawn as transparent.")]
		public Color MarkerImageTranspColor
		{
			get { return GetAttribute<Color>("MarkerImageTranspColor", Color.Empty); }
			set { SetAttribute("MarkerImageTranspColor", value); }
		}

		#endregion

		#region Reset and should-serialize methods

		/// <summary>
		/// True when this point or series sets the attribute itself.
		/// </summary>
		private bool IsAttributeValueSet(string name)
		{
			// The presence of the key decides, not its value: a value that equals the default but
			// was set explicitly still counts as set.
			return this.attributes.ContainsKey(name);
		}

		/// <summary>
		/// Removes the attribute that this point or series sets, so that it takes the series'
		/// value or the default again.
		/// </summary>
		private void ResetAttributeValue(string name)
		{
			// Invalidate follows the removal so that the redraw sees the attribute gone; it runs
			// whether or not the key was there.
			this.attributes.Remove(name);
			this.Invalidate();
		}

		/// <summary>
		/// Each string passed below must match the key that the property's setter uses; a different
		/// spelling makes ShouldSerialize always false and Reset remove nothing.
		/// </summary>
		internal bool ShouldSerializeAxisLabel()
		{
			return IsAttributeValueSet("AxisLabel");
		}

		internal void ResetAxisLabel()
		{
			ResetAttributeValue("AxisLabel");
		}

		internal bool ShouldSerializeBackGradientEndColor()
		{
			return IsAttributeValueSet("BackGradientEndColor");
		}

		internal void ResetBackGradientEndColor()
		{
			ResetAttributeValue("BackGradientEndColor");
		}

		internal bool ShouldSerializeBackGradientType()
		{
			return IsAttributeValueSet("BackGradientType");
		}

		internal void ResetBackGradientType()
		{
			ResetAttributeValue("BackGradientType");
		}

		internal bool ShouldSerializeBackHatchStyle()
		{
			return IsAttributeValueSet("BackHatchStyle");
		}

		internal void ResetBackHatchStyle()
		{
			ResetAttributeValue("BackHatchStyle");
		}

		internal bool ShouldSerializeBackImage()
		{
			return IsAttributeValueSet("BackImage");
		}

		internal void ResetBackImage()
		{
			ResetAttributeValue("BackImage");
		}

		internal bool ShouldSerializeBackImageAlign()
		{
			return IsAttributeValueSet("BackImageAlign");
		}

		internal void ResetBackImageAlign()
		{
			ResetAttributeValue("BackImageAlign");
		}

		internal bool ShouldSerializeBackImageMode()
		{
			return IsAttributeValueSet("BackImageMode");
		}

		internal void ResetBackImageMode()
		{
			ResetAttributeValue("BackImageMode");
		}

		internal bool ShouldSerializeBackImageTranspColor()
		{
			return IsAttributeValueSet("BackImageTranspColor");
		}

		internal void ResetBackImageTranspColor()
		{
			ResetAttributeValue("BackImageTranspColor");
		}

		internal bool ShouldSerializeBorderColor()
		{
			return IsAttributeValueSet("BorderColor");
		}

		internal void ResetBorderColor()
		{
			ResetAttributeValue("BorderColor");
		}

		internal bool ShouldSerializeBorderStyle()
		{
			return IsAttributeValueSet("BorderStyle");
		}

		internal void ResetBorderStyle()
		{
			ResetAttributeValue("BorderStyle");
		}

		internal bool ShouldSerializeBorderWidth()
		{
			return IsAttributeValueSet("BorderWidth");
		}

		internal void ResetBorderWidth()
		{
			ResetAttributeValue("BorderWidth");
		}

		internal bool ShouldSerializeColor()
		{
			return IsAttributeValueSet("Color");
		}

		internal void ResetColor()
		{
			ResetAttributeValue("Color");
		}

		internal bool ShouldSerializeFont()
		{
			return IsAttributeValueSet("Font");
		}

		internal void ResetFont()
		{
			ResetAttributeValue("Font");
		}

		internal bool ShouldSerializeFontAngle()
		{
			return IsAttributeValueSet("FontAngle");
		}

		internal void ResetFontAngle()
		{
			ResetAttributeValue("FontAngle");
		}

		internal bool ShouldSerializeFontColor()
		{
			return IsAttributeValueSet("FontColor");
		}

		internal void ResetFontColor()
		{
			ResetAttributeValue("FontColor");
		}

		internal bool ShouldSerializeLabel()
		{
			return IsAttributeValueSet("Label");
		}

		internal void ResetLabel()
		{
			ResetAttributeValue("Label");
		}

		internal bool ShouldSerializeLabelBackColor()
		{
			return IsAttributeValueSet("LabelBackColor");
		}

		internal void ResetLabelBackColor()
		{
			ResetAttributeValue("LabelBackColor");
		}

		internal bool ShouldSerializeLabelBorderColor()
		{
			return IsAttributeValueSet("LabelBorderColor");
		}

		internal void ResetLabelBorderColor()
		{
			ResetAttributeValue("LabelBorderColor");
		}

		internal bool ShouldSerializeLabelBorderStyle()
		{
			return IsAttributeValueSet("LabelBorderStyle");
		}

		internal void ResetLabelBorderStyle()
		{
			ResetAttributeValue("LabelBorderStyle");
		}

		internal bool ShouldSerializeLabelBorderWidth()
		{
			return IsAttributeValueSet("LabelBorderWidth");
		}

		internal void ResetLabelBorderWidth()
		{
			ResetAttributeValue("LabelBorderWidth");
		}

		internal bool ShouldSerializeLabelFormat()
		{
			return IsAttributeValueSet("LabelFormat");
		}

		internal void ResetLabelFormat()
		{
			ResetAttributeValue("LabelFormat");
		}

		internal bool ShouldSerializeLabelToolTip()
		{
			return IsAttributeValueSet("LabelToolTip");
		}

		internal void ResetLabelToolTip()
		{
			ResetAttributeValue("LabelToolTip");
		}

		internal bool ShouldSerializeLegendText()
		{
			return IsAttributeValueSet("LegendText");
		}

		internal void ResetLegendText()
		{
			ResetAttributeValue("LegendText");
		}

		internal bool ShouldSerializeLegendToolTip()
		{
			return IsAttributeValueSet("LegendToolTip");
		}

		internal void ResetLegendToolTip()
		{
			ResetAttributeValue("LegendToolTip");
		}

		internal bool ShouldSerializeMarkerBorderColor()
		{
			return IsAttributeValueSet("MarkerBorderColor");
		}

		internal void ResetMarkerBorderColor()
		{
			ResetAttributeValue("MarkerBorderColor");
		}

		/// <summary>
		/// After MarkerBorderWidth = 3, ShouldSerializeMarkerBorderWidth returns true;
		/// ResetMarkerBorderWidth removes the key, after which it returns false and the getter
		/// again passes its fallback of 1.
		/// </summary>
		internal bool ShouldSerializeMarkerBorderWidth()
		{
			return IsAttributeValueSet("MarkerBorderWidth");
		}

		internal void ResetMarkerBorderWidth()
		{
			ResetAttributeValue("MarkerBorderWidth");
		}

		internal bool ShouldSerializeMarkerColor()
		{
			return IsAttributeValueSet("MarkerColor");
		}

		internal void ResetMarkerColor()
		{
			ResetAttributeValue("MarkerColor");
		}

		internal bool ShouldSerializeMarkerImage()
		{
			return IsAttributeValueSet("MarkerImage");
		}

		internal void ResetMarkerImage()
		{
			ResetAttributeValue("MarkerImage");
		}

		internal bool ShouldSerializeMarkerImageTranspColor()
		{
			return IsAttributeValueSet("MarkerImageTranspColor");
		}

		internal void ResetMarkerImageTranspColor()
		{
			ResetAttributeValue("MarkerImageTranspColor");
		}

		internal bool ShouldSerializeMarkerSize()
		{
			return IsAttributeValueSet("MarkerSize");
		}

		internal void ResetMarkerSize()
		{
			ResetAttributeValue("MarkerSize");
		}

		internal bool ShouldSerializeMarkerStyle()
		{
			return IsAttributeValueSet("MarkerStyle");
		}

		internal void ResetMarkerStyle()
		{
			ResetAttributeValue("MarkerStyle");
		}

		internal bool ShouldSerializeShowInLegend()
		{
			// Setting ShowInLegend = true explicitly stores the key, so this returns true even
			// though the value equals the default; only ResetShowInLegend makes it false again.
			return IsAttributeValueSet("ShowInLegend");
		}

		internal void ResetShowInLegend()
		{
			ResetAttributeValue("ShowInLegend");
		}

		internal bool ShouldSerializeShowLabelAsValue()
		{
			return IsAttributeValueSet("ShowLabelAsValue");
		}

		internal void ResetShowLabelAsValue()
		{
			ResetAttributeValue("ShowLabelAsValue");
		}

		/// <summary>
		/// The Reset methods clear only this object's own attributes dictionary; the same attribute
		/// set on another point or series stays.
		/// </summary>
		internal bool ShouldSerializeToolTip()
		{
			return IsAttributeValueSet("ToolTip");
		}

		internal void ResetToolTip()
		{
			ResetAttributeValue("ToolTip");
		}

		#endregion
	}
}
