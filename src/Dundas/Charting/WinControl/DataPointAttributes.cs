/*
 * Holds the appearance values and named custom attributes of a chart series or of one of its
 * points, and resolves each value through a fallback chain. Every appearance property reads
 * through GetAttribute, which takes this object's own stored value, else, for a point, the series'
 * value for the same name, else a fixed default. Writes go through SetAttribute, which stores the
 * value and then repaints. The string indexer looks up custom attributes in the same
 * point-then-series order, while CustomAttributes turns the whole ordered set into one escaped
 * text and back. Every change calls Invalidate, which repaints the owning chart only once the
 * series and its chart exist.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Attributes shared by a series and its points: the appearance and the custom attributes
	/// ("name=value, name=value"). A point that has not set an attribute takes the series' one.
	/// </summary>
	public partial class DataPointAttributes
	{
		#region Fields

		// Series of the point, or the series itself
		internal Series series = null;

		// True for a data point, false for a series
		internal bool pointAttributes = false;

		// Custom attributes by name, in the order they were set
		private OrderedDictionary customAttributes = new OrderedDictionary();

		#endregion

		#region Properties

		/// <summary>
		/// Series of the point, or the series itself.
		/// </summary>
		internal Series Series
		{
			get { return this.series; }
		}

		#endregion

		#region Appearance

		// Appearance attributes set on this point or series, by property name
		private Hashtable attributes = new Hashtable();

		/// <summary>
		/// Value of an appearance attribute: set here, else (for a point) the series' value,
		/// else the default.
		/// </summary>
		private T GetAttribute<T>(string name, T defaultValue)
		{
			// Only names stored on this object count, so a property that was assigned even its
			// default value stops following the series; nothing in this class removes an
			// appearance entry once it is set.
			if(this.attributes.ContainsKey(name))
			{
				// Each property name is only ever stored with the type its getter reads, so this
				// cast matches the stored value.
				return (T)this.attributes[name];
			}
			// A series has pointAttributes false and ends the chain here; a point with no series
			// yet goes straight to the default.
			if(this.pointAttributes && this.series != null)
			{
				return this.series.GetAttribute<T>(name, defaultValue);
			}
			return defaultValue;
		}

		private void SetAttribute(string name, object value)
		{
			// Hashtable assignment adds or overwrites, so repeated sets keep one entry per name.
			this.attributes[name] = value;
			this.Invalidate();
		}

		[Category("Appearance"), Description("Color of the data point or series.")]
		public Color Color
		{
			get
			{
				Color color = GetAttribute<Color>("Color", Color.Empty);
				// Empty at every level means nothing set a color. In that case a point with no
				// color of its own, in a series with none, is drawn in the series' palette color.
				if(color.IsEmpty && this.series != null)
				{
					return this.series.paletteColor;
				}
				return color;
			}
			set { SetAttribute("Color", value); }
		}

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor
		{
			get { return GetAttribute<Color>("BackGradientEndColor", Color.Empty); }
			set { SetAttribute("BackGradientEndColor", value); }
		}

		/// <summary>
		/// Each DefaultValue attribute matches the fallback that the getter passes to GetAttribute.
		/// </summary>
		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType
		{
			get { return GetAttribute<GradientType>("BackGradientType", GradientType.None); }
			set { SetAttribute("BackGradientType", value); }
		}

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching."), Editor(typeof(Design.HatchStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ChartHatchStyle BackHatchStyle
		{
			get { return GetAttribute<ChartHatchStyle>("BackHatchStyle", ChartHatchStyle.None); }
			set { SetAttribute("BackHatchStyle", value); }
		}

		[Category("Appearance"), DefaultValue(""), Description("File name of the background image."), Editor(typeof(Design.ImageValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string BackImage
		{
			get { return GetAttribute<string>("BackImage", string.Empty); }
			set { SetAttribute("BackImage", value); }
		}

		[Category("Appearance"), DefaultValue(ChartImageWrapMode.Tile), Description("How the background image fills the element.")]
		public ChartImageWrapMode BackImageMode
		{
			get { return GetAttribute<ChartImageWrapMode>("BackImageMode", ChartImageWrapMode.Tile); }
			set { SetAttribute("BackImageMode", value); }
		}

		[Category("Appearance"), Description("Color of the background image drawn as transparent.")]
		public Color BackImageTranspColor
		{
			get { return GetAttribute<Color>("BackImageTranspColor", Color.Empty); }
			set { SetAttribute("BackImageTranspColor", value); }
		}

		[Category("Appearance"), DefaultValue(ChartImageAlign.TopLeft), Description("Alignment of an unscaled background image.")]
		public ChartImageAlign BackImageAlign
		{
			get { return GetAttribute<ChartImageAlign>("BackImageAlign", ChartImageAlign.TopLeft); }
			set { SetAttribute("BackImageAlign", value); }
		}

		[Category("Appearance"), Description("Border color.")]
		public Color BorderColor
		{
			get { return GetAttribute<Color>("BorderColor", Color.Empty); }
			set { SetAttribute("BorderColor", value); }
		}

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Border style.")]
		public ChartDashStyle BorderStyle
		{
			get { return GetAttribute<ChartDashStyle>("BorderStyle", ChartDashStyle.Solid); }
			set { SetAttribute("BorderStyle", value); }
		}

		[Category("Appearance"), DefaultValue(1), Description("Border width.")]
		public int BorderWidth
		{
			get { return GetAttribute<int>("BorderWidth", 1); }
			set
			{
				// Checked before storing, so a rejected width leaves the old value in place; zero
				// is allowed.
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("value", "The border width cannot be negative.");
				}
				SetAttribute("BorderWidth", value);
			}
		}

		[Category("Label"), Description("Font of the label.")]
		public Font Font
		{
			// When neither the point nor the series sets a font, the single static DefaultFont
			// instance is returned and shared by every such label.
			get { return GetAttribute<Font>("Font", DefaultFont); }
			set { SetAttribute("Font", value); }
		}

		[Category("Label"), DefaultValue(0), Description("Angle of the label text.")]
		public int FontAngle
		{
			get { return GetAttribute<int>("FontAngle", 0); }
			set
			{
				// The bounds are inclusive: -90 and 90 pass, while 91 throws and keeps the old
				// angle.
				if(value < -90 || value > 90)
				{
					throw new ArgumentOutOfRangeException("value", "The label angle must be in the -90 - 90 range.");
				}
				SetAttribute("FontAngle", value);
			}
		}

		[Category("Label"), Description("Color of the label text.")]
		public Color FontColor
		{
			get { return GetAttribute<Color>("FontColor", Color.Black); }
			set { SetAttribute("FontColor", value); }
		}

		[Category("Label"), DefaultValue(""), Description("Label text; it may hold keywords such as #VALY."), Editor(typeof(Design.KeywordsStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Label
		{
			get { return GetAttribute<string>("Label", string.Empty); }
			// Null is stored as an empty string, which still counts as set and so hides the
			// series' label instead of restoring it.
			set { SetAttribute("Label", (value == null) ? string.Empty : value); }
		}

		[Category("Label"), DefaultValue(""), Description("Format of the label value, such as N2 or {0:C}.")]
		public string LabelFormat
		{
			get { return GetAttribute<string>("LabelFormat", string.Empty); }
			set { SetAttribute("LabelFormat", (value == null) ? string.Empty : value); }
		}

		[Category("Label"), DefaultValue(false), Description("Indicates that the label shows the point value.")]
		public bool ShowLabelAsValue
		{
			get { return GetAttribute<bool>("ShowLabelAsValue", false); }
			set { SetAttribute("ShowLabelAsValue", value); }
		}

		[Category("Label"), Description("Background color of the label.")]
		public Color LabelBackColor
		{
			get { return GetAttribute<Color>("LabelBackColor", Color.Empty); }
			set { SetAttribute("LabelBackColor", value); }
		}

		[Category("Label"), Description("Border color of the label.")]
		public Color LabelBorderColor
		{
			get { return GetAttribute<Color>("LabelBorderColor", Color.Empty); }
			set { SetAttribute("LabelBorderColor", value); }
		}

		[Category("Label"), DefaultValue(ChartDashStyle.Solid), Description("Border style of the label.")]
		public ChartDashStyle LabelBorderStyle
		{
			get { return GetAttribute<ChartDashStyle>("LabelBorderStyle", ChartDashStyle.Solid); }
			set { SetAttribute("LabelBorderStyle", value); }
		}

		[Category("Label"), DefaultValue(1), Description("Border width of the label.")]
		public int LabelBorderWidth
		{
			get { return GetAttribute<int>("LabelBorderWidth", 1); }
			set { SetAttribute("LabelBorderWidth", value); }
		}

		[Category("Marker"), DefaultValue(MarkerStyle.None), Description("Marker style."), Editor(typeof(Design.MarkerStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public MarkerStyle MarkerStyle
		{
			get { return GetAttribute<MarkerStyle>("MarkerStyle", MarkerStyle.None); }
			set { SetAttribute("MarkerStyle", value); }
		}

		[Category("Marker"), DefaultValue(5), Description("Marker size in pixels.")]
		public int MarkerSize
		{
			get { return GetAttribute<int>("MarkerSize", 5); }
			set { SetAttribute("MarkerSize", value); }
		}

		[Category("Marker"), DefaultValue(""), Description("File name of the marker image."), Editor(typeof(Design.ImageValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string MarkerImage
		{
			get { return GetAttribute<string>("MarkerImage", string.Empty); }
			set { SetAttribute("MarkerImage", value); }
		}

		// Font of labels that set none
		private static readonly Font DefaultFont = new Font("Microsoft Sans Serif", 8F);

		#endregion

		#region Custom attributes

		/// <summary>
		/// Custom attributes as a "name=value, name=value" string. A comma or equal sign in a
		/// value is written "\," or "\=".
		/// </summary>
		[Category("Misc"), Description("Custom attributes of the data point or series as a 'name=value, name=value' string.")]
		public string CustomAttributes
		{
			get
			{
				StringBuilder result = new StringBuilder();
				// Entries come out in insertion order, and replacing an existing name's value
				// keeps its place.
				foreach(System.Collections.DictionaryEntry entry in this.customAttributes)
				{
					// The separator goes only between entries, so a single entry has none and an
					// empty set gives an empty string.
					if(result.Length > 0)
					{
						result.Append(SR.DescriptionAttributeSeparatorClaim);
					}
					// Only values are escaped, so a comma or equal sign inside a value survives a
					// round trip through the setter; names are written as stored.
					string value = ((string)entry.Value).Replace(",", SR.KeySCReplacedReservedChartBackComma).Replace("=", SR.KeySCReplacedReservedChartBackEqual);
					result.Append((string)entry.Key + SR.DescriptionAttributeSeparatorAssignment + value);
				}
				return result.ToString();
			}
			set
			{
				// Parsing fills a new dictionary and swaps it in only at the end, so a malformed
				// string throws before the current attributes change.
				OrderedDictionary attributes = new OrderedDictionary();
				// Escaped commas and equal signs first become placeholder tokens, so the splits
				// below do not cut through them; they are turned back after trimming.
				string list = (value == null) ? string.Empty : value
					.Replace(SR.KeySCReplacedReservedChartBackComma, SR.KeySCReplacedReservedChartAsterix)
					.Replace(SR.KeySCReplacedReservedChartBackEqual, SR.KeySCReplacedReservedChartAsterixEqual);
				// Null, empty or blank text yields an empty set, which clears every custom
				// attribute.
				if(list.Trim().Length > 0)
				{
					foreach(string attribute in list.Split(','))
					{
						string[] nameValue = attribute.Split('=');
						// Each piece must be exactly one non-blank name and one value: 'Width=2'
						// passes, while 'Width', '=2' and 'a=b=c' throw.
						if(nameValue.Length != 2 || nameValue[0].Trim().Length == 0)
						{
							throw new FormatException(SR.ExceptionCustomAttributeIsMalformed);
						}
						// Names and values are trimmed, so 'A=1, B = 2' gives A=1 and B=2; a
						// repeated name keeps its first position but takes the last value.
						attributes[nameValue[0].Trim()] = nameValue[1].Trim()
							.Replace(SR.KeySCReplacedReservedChartAsterix, ",")
							.Replace(SR.KeySCReplacedReservedChartAsterixEqual, "=");
					}
				}
				this.customAttributes = attributes;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Custom attribute by name. A point that has not set it gives the series' value; an
		/// attribute that is set nowhere gives an empty string. Setting null deletes it.
		/// </summary>
		public string this[string name]
		{
			get
			{
				// This object's own value wins, even when it is an empty string.
				if(this.customAttributes.Contains(name))
				{
					return (string)this.customAttributes[name];
				}
				if(this.pointAttributes && this.series != null)
				{
					// Falls back to the series' value for the same name when this point has not
					// set it.
					return this.series[name];
				}
				return string.Empty;
			}
			set
			{
				// Null removes the entry, so a point goes back to the series' value instead of
				// storing null.
				if(value == null)
				{
					this.DeleteAttribute(name);
					return;
				}
				this.customAttributes[name] = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// True when this point or series sets the custom attribute itself.
		/// </summary>
		public bool IsAttributeSet(string name)
		{
			// Looks only at this object, so a point that merely inherits the series' value gives
			// false while the indexer still returns that value.
			return this.customAttributes.Contains(name);
		}

		/// <summary>
		/// Removes a custom attribute of this point or series.
		/// </summary>
		public void DeleteAttribute(string name)
		{
			// Removing a name that is not present does nothing, yet the chart is still repainted.
			this.customAttributes.Remove(name);
			this.Invalidate();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Repaints the chart that shows the series.
		/// </summary>
		internal void Invalidate()
		{
			// Does nothing while the series is unset or has no chart, so values can be set before
			// the point or series is attached.
			if(this.series != null && this.series.chart != null)
			{
				this.series.chart.Invalidate();
			}
		}

		#endregion
	}
}
