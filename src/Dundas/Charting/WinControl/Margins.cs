/*
 * Holds four integer margins and converts them to and from the text "top, bottom, left, right".
 * ToString and MarginsConverter both use the invariant culture, so the text reads the same in
 * every culture and the converter parses what ToString writes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Margins of an element: top, bottom, left and right, written as "top, bottom, left,
	/// right".
	/// </summary>
	[TypeConverter(typeof(MarginsConverter))]
	public class Margins
	{
		#region Constructors

		public Margins()
		{
		}

		public Margins(int top, int bottom, int left, int right)
		{
			this.Top = top;
			this.Bottom = bottom;
			this.Left = left;
			this.Right = right;
		}

		#endregion

		#region Properties

		[DefaultValue(0), Description("Top margin.")]
		public int Top { get; set; }

		[DefaultValue(0), Description("Bottom margin.")]
		public int Bottom { get; set; }

		[DefaultValue(0), Description("Left margin.")]
		public int Left { get; set; }

		[DefaultValue(0), Description("Right margin.")]
		public int Right { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// True when the other margins have the same four values.
		/// </summary>
		internal bool EqualValues(Margins other)
		{
			// A null argument gives false instead of an exception.
			return other != null && this.Top == other.Top && this.Bottom == other.Bottom && this.Left == other.Left && this.Right == other.Right;
		}

		public override string ToString()
		{
			// new Margins(1, 2, 3, 4) gives "1, 2, 3, 4"; the order is top, bottom, left, right,
			// not the clockwise order.
			return string.Format(CultureInfo.InvariantCulture, "{0:D}, {1:D}, {2:D}, {3:D}", this.Top, this.Bottom, this.Left, this.Right);
		}

		#endregion
	}

	/// <summary>
	/// Converts margins from their "top, bottom, left, right" text.
	/// </summary>
	internal class MarginsConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if(text == null)
			{
				return base.ConvertFrom(context, culture, value);
			}
			// Each part is trimmed, so spaces around the commas are allowed. "1,2,3" has three
			// parts and throws, and a part that is not an integer makes int.Parse throw
			// FormatException, or OverflowException when out of range. The culture argument is not
			// used.
			string[] parts = text.Split(',');
			if(parts.Length != 4)
			{
				throw new FormatException("Margins must be given as \"top, bottom, left, right\".");
			}
			return new Margins(
				int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
				int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture),
				int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture),
				int.Parse(parts[3].Trim(), CultureInfo.InvariantCulture));
		}
	}
}
