#pragma warning disable 1591

namespace App.ChartStyling {
	internal partial class ChartPropertyAccessor {

		/// <summary>
		/// Each type test is a separate if, not an else-if, so an id that a matching block does not
		/// list falls through to the later type tests. If the target is an instance of several
		/// tested types, the earlier block wins for ids it lists, and later blocks can answer the
		/// rest. A null target fails every `is` test and gets null. Null is also the final
		/// fallback, and many entries return null on purpose, so callers cannot tell "no default
		/// known" from "default is null".
		/// </summary>
		internal static object GetDefaultValue(object target, short propertyId) {
			// Created on every call before any type test, even though only the font-returning
			// branches use it.
			System.Drawing.FontConverter fontConverter = new System.Drawing.FontConverter();

			// Chart block. Its ids overlap with other blocks but can map to different values; for
			// example, 18054 gives ChartColorPalette.Default here and ChartColorPalette.None for
			// Series.
			if (target is Dundas.Charting.WinControl.Chart) {
				if(propertyId == -4213) {
					// Null here is an explicit default, indistinguishable to callers from the null
					// returned when no entry exists.
					return null;
				}
				if(propertyId == -20972) {
					return false;
				}
				if(propertyId == 18054) {
					return Dundas.Charting.WinControl.ChartColorPalette.Default;
				}
				if(propertyId == -5351) {
					return Dundas.Charting.WinControl.AntiAliasing.All;
				}
				if(propertyId == -17249) {
					return Dundas.Charting.WinControl.TextAntiAliasingQuality.High;
				}
				if(propertyId == -12076) {
					return true;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.White;
				}
				if(propertyId == -21704) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -486) {
					return System.Drawing.Color.Empty;
				}
				// Boxed as a Size struct. The same id gives 1f (float) for TickMark and 14.0
				// (double) for AxisScrollBar, so callers must not assume one value type per id.
				if(propertyId == -23192) {
					return new System.Drawing.Size(300,300);
				}
				if(propertyId == -1905) {
					// An empty string, not null. A caller comparing with Equals treats "" and null
					// as different defaults.
					return "";
				}
				if(propertyId == -22105) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -12312) {
					// Builds a Font by parsing a string from StringDecoder.Decode with
					// InvariantCulture, so the separators and decimal format used in parsing do
					// not depend on the thread's current culture. The same call appears in the
					// Legend, Title, Axis, StripLine and Label blocks.
					return fontConverter.ConvertFromString(null,System.Globalization.CultureInfo.InvariantCulture,StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏᒕᒉᒡᓙᓝ"));
				}
				if(propertyId == 32523) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == -18821) {
					return "";
				}
				if(propertyId == 9060) {
					return Dundas.Charting.WinControl.ChartImageWrapMode.Tile;
				}
				if(propertyId == 17734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 3008) {
					return Dundas.Charting.WinControl.ChartImageAlign.TopLeft;
				}
				if(propertyId == -1488) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == 11810) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -15368) {
					return System.Drawing.Color.White;
				}
				if(propertyId == 383) {
					// Boxed as Int32. A caller holding a double 1.0 gets false from Equals against
					// this value, because boxed numeric Equals also compares the type.
					return 1;
				}
				if(propertyId == -6034) {
					return Dundas.Charting.WinControl.ChartDashStyle.NotSet;
				}
				if(propertyId == 4006) {
					return "";
				}
			}
			// NamedImage block. Both of its listed ids default to null.
			if(target is Dundas.Charting.WinControl.NamedImage) {
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == -24468) {
					return null;
				}
			}
			// Series block. If the target is also an instance of a later-tested type, ids not
			// listed here keep falling through.
			if(target is Dundas.Charting.WinControl.Series) {
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == -7778) {
					return "";
				}
				if(propertyId == 5006) {
					return "";
				}
				if(propertyId == -30864) {
					// The default text comes from StringDecoder.Decode at call time, so the
					// returned string is produced on each call rather than stored in a field. The
					// same decoded value is returned for -28848 below.
					return StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ");
				}
				if(propertyId == 21346) {
					return Dundas.Charting.WinControl.ChartValueTypes.Auto;
				}
				if(propertyId == 18403) {
					return false;
				}
				if(propertyId == -28093) {
					return Dundas.Charting.WinControl.ChartValueTypes.Auto;
				}
				if(propertyId == -3059) {
					return 1;
				}
				if(propertyId == 18054) {
					return Dundas.Charting.WinControl.ChartColorPalette.None;
				}
				if(propertyId == -26519) {
					return 1;
				}
				if(propertyId == -9786) {
					return 0;
				}
				if(propertyId == 29428) {
					// Alpha 128 with zero red, green and blue: black at about half opacity (128 of
					// 255). The Legend, LegendItem, Title and ChartArea blocks repeat it for the
					// same id.
					return System.Drawing.Color.FromArgb(128,0,0,0);
				}
				if(propertyId == 1784) {
					return Dundas.Charting.WinControl.AxisType.Primary;
				}
				if(propertyId == -2183) {
					return Dundas.Charting.WinControl.AxisType.Primary;
				}
				if(propertyId == 23374) {
					return true;
				}
				if(propertyId == 28227) {
					return StringDecoder.Decode("ᒬᓘᓕᓞᓖᓗ");
				}
				if(propertyId == -28848) {
					return StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ");
				}
				if(propertyId == -25710) {
					return "";
				}
			}
			// DataPoint block. If DataPoint also passes the DataPointAttributes test below, an id
			// missing here (such as -25710) is answered by that later block.
			if (target is Dundas.Charting.WinControl.DataPoint) {
				if(propertyId == -2014) {
					// A double zero, so Equals against an int 0 is false.
					return 0.0;
				}
				if(propertyId == 26130) {
					return null;
				}
				if(propertyId == -6054) {
					return false;
				}
			}
			// DataPointAttributes block. Every listed id returns null except 18073, which returns
			// an empty string. Series maps -25710 to "", but this block maps it to null.
			if(target is Dundas.Charting.WinControl.DataPointAttributes) {
				if(propertyId == -339) {
					return null;
				}
				if(propertyId == -25710) {
					return null;
				}
				if(propertyId == -24298) {
					return null;
				}
				if(propertyId == 26265) {
					return null;
				}
				if(propertyId == -4670) {
					return null;
				}
				if(propertyId == -9302) {
					return null;
				}
				if(propertyId == -11212) {
					return null;
				}
				if(propertyId == -21947) {
					return null;
				}
				if(propertyId == -18821) {
					return null;
				}
				if(propertyId == 9060) {
					return null;
				}
				if(propertyId == 17734) {
					return null;
				}
				if(propertyId == 3008) {
					return null;
				}
				if(propertyId == -1488) {
					return null;
				}
				if(propertyId == 11810) {
					return null;
				}
				if(propertyId == 32523) {
					return null;
				}
				if(propertyId == 11358) {
					return null;
				}
				if(propertyId == -10723) {
					return null;
				}
				if(propertyId == -6039) {
					return null;
				}
				if(propertyId == -2746) {
					return null;
				}
				if(propertyId == -202) {
					return null;
				}
				if(propertyId == -7178) {
					return null;
				}
				if(propertyId == -31005) {
					return null;
				}
				if(propertyId == -16176) {
					return null;
				}
				if(propertyId == 17848) {
					return null;
				}
				if(propertyId == -7345) {
					return null;
				}
				if(propertyId == 18073) {
					// The only non-null default in this block.
					return "";
				}
				if(propertyId == -8514) {
					return null;
				}
				if(propertyId == 24792) {
					return null;
				}
				if(propertyId == 16973) {
					return null;
				}
				if(propertyId == -16309) {
					return null;
				}
				if(propertyId == -19279) {
					return null;
				}
				if(propertyId == -2030) {
					return null;
				}
				if(propertyId == 28312) {
					return null;
				}
				if(propertyId == 13353) {
					return null;
				}
				if(propertyId == -4562) {
					return null;
				}
			}
			// Legend block. It mixes several boxed types: ints (for example 7 and 50), a float
			// 50f, enums and Colors.
			if(target is Dundas.Charting.WinControl.Legend) {
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == 28132) {
					return StringDecoder.Decode("ᒷᓘᓝᒼᓎᓝ");
				}
				if(propertyId == -6201) {
					return true;
				}
				if(propertyId == -12706) {
					return false;
				}
				if(propertyId == 23374) {
					return true;
				}
				if(propertyId == 12898) {
					return true;
				}
				if(propertyId == 4617) {
					return Dundas.Charting.WinControl.LegendStyle.Table;
				}
				if(propertyId == -6255) {
					// Int32 7. The next entry is the float 50f, so a caller converting these must
					// handle both types.
					return 7;
				}
				if(propertyId == 10289) {
					// Boxed as Single, not Int32 or Double.
					return 50f;
				}
				if(propertyId == -7936) {
					return Dundas.Charting.WinControl.LegendTableStyle.Auto;
				}
				if(propertyId == 1125) {
					return Dundas.Charting.WinControl.LegendSeparatorType.None;
				}
				if(propertyId == 25954) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 19521) {
					return Dundas.Charting.WinControl.LegendSeparatorType.None;
				}
				if(propertyId == 12054) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -13111) {
					return 50;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -9302) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -11212) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -21947) {
					return 1;
				}
				if(propertyId == -18821) {
					return "";
				}
				if(propertyId == 9060) {
					return Dundas.Charting.WinControl.ChartImageWrapMode.Tile;
				}
				if(propertyId == 17734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 3008) {
					return Dundas.Charting.WinControl.ChartImageAlign.TopLeft;
				}
				if(propertyId == -1488) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == 11810) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 32523) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == 11358) {
					return fontConverter.ConvertFromString(null,System.Globalization.CultureInfo.InvariantCulture,StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏᒕᒉᒡᓙᓝ"));
				}
				if(propertyId == -10723) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 30668) {
					return System.Drawing.StringAlignment.Near;
				}
				if(propertyId == 18484) {
					return Dundas.Charting.WinControl.LegendDocking.Right;
				}
				if(propertyId == -9786) {
					return 0;
				}
				if(propertyId == 29428) {
					return System.Drawing.Color.FromArgb(128,0,0,0);
				}
				if(propertyId == 1949) {
					return 25;
				}
				if(propertyId == 3697) {
					return Dundas.Charting.WinControl.AutoBool.Auto;
				}
				if(propertyId == 10035) {
					return false;
				}
				if(propertyId == -30320) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -1905) {
					return "";
				}
				if(propertyId == 332) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -561) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -12312) {
					// For Legend, -12312 yields null, while Chart, Axis and StripLine parse a font
					// for the same id.
					return null;
				}
				if(propertyId == 19286) {
					return System.Drawing.StringAlignment.Center;
				}
				if(propertyId == 15572) {
					return Dundas.Charting.WinControl.LegendSeparatorType.None;
				}
				if(propertyId == -31925) {
					return System.Drawing.Color.Black;
				}
			}
			// ElementPosition block. The four numeric defaults are float zeros (0f). They differ
			// from the double 0.0 used elsewhere when compared with Equals.
			if(target is Dundas.Charting.WinControl.ElementPosition) {
				if(propertyId == -18945) {
					return 0f;
				}
				if(propertyId == -18946) {
					return 0f;
				}
				if(propertyId == 23757) {
					return 0f;
				}
				if(propertyId == 22534) {
					return 0f;
				}
				if(propertyId == -18190) {
					return true;
				}
			}
			// LegendCellColumn block. Its string default for -12192 comes from
			// StringDecoder.Decode, while LegendCell, Title and CustomLabel return "" for that
			// same id.
			if(target is Dundas.Charting.WinControl.LegendCellColumn) {
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == -13537) {
					return Dundas.Charting.WinControl.LegendCellColumnType.Text;
				}
				if(propertyId == -12192) {
					return StringDecoder.Decode("ᒌᒵᒮᒰᒮᒷᒭᒽᒮᓁᒽ");
				}
				if(propertyId == 6871) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 11358) {
					return null;
				}
				if(propertyId == -24131) {
					// Boxed Size of width 200 and height 70; LegendCell returns the same size for
					// this id.
					return new System.Drawing.Size(200,70);
				}
				if(propertyId == 30668) {
					return System.Drawing.ContentAlignment.MiddleCenter;
				}
				if(propertyId == -29450) {
					return null;
				}
				if(propertyId == -8514) {
					return "";
				}
				if(propertyId == -24357) {
					return "";
				}
				if(propertyId == 2141) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -19734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 26077) {
					return null;
				}
				if(propertyId == 32222) {
					return System.Drawing.StringAlignment.Center;
				}
				if(propertyId == -9235) {
					// Int32 -1, as is the next entry; this block uses negative values as defaults,
					// not zero.
					return -1;
				}
				if(propertyId == -8797) {
					return -1;
				}
			}
			// LegendItem block. Several ids that DataPointAttributes maps to null get concrete
			// values here, such as -9302 giving Color.Black and -2746 giving MarkerStyle.None.
			if(target is Dundas.Charting.WinControl.LegendItem) {
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == -4670) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -24468) {
					return "";
				}
				if(propertyId == 21308) {
					return Dundas.Charting.WinControl.LegendImageStyle.Rectangle;
				}
				if(propertyId == -9302) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 32523) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == 17734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -1488) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == 11810) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -21947) {
					return 1;
				}
				if(propertyId == 23374) {
					return true;
				}
				if(propertyId == -7345) {
					return 1;
				}
				if(propertyId == -11212) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -9786) {
					return 0;
				}
				if(propertyId == 29428) {
					return System.Drawing.Color.FromArgb(128,0,0,0);
				}
				if(propertyId == -2746) {
					return Dundas.Charting.WinControl.MarkerStyle.None;
				}
				if(propertyId == -202) {
					// Int32 5, unlike the 1 or 0 used for most integer defaults in this file.
					return 5;
				}
				if(propertyId == -7178) {
					return "";
				}
				if(propertyId == -31005) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -16176) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 17848) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 26954) {
					return Dundas.Charting.WinControl.LegendSeparatorType.None;
				}
				if(propertyId == 32705) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -8514) {
					return "";
				}
			}
			// LegendCell block. It shares many ids with LegendCellColumn but adds entries such as
			// 30233 and 14143.
			if(target is Dundas.Charting.WinControl.LegendCell) {
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == 20107) {
					return Dundas.Charting.WinControl.LegendCellType.Text;
				}
				if(propertyId == -12192) {
					return "";
				}
				if(propertyId == 6871) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 11358) {
					return null;
				}
				if(propertyId == -24468) {
					return "";
				}
				if(propertyId == -9707) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 30233) {
					// Size.Empty (0 by 0), which Equals treats as different from the Size(200,70)
					// returned for -24131 just below.
					return System.Drawing.Size.Empty;
				}
				if(propertyId == -24131) {
					return new System.Drawing.Size(200,70);
				}
				if(propertyId == 30668) {
					return System.Drawing.ContentAlignment.MiddleCenter;
				}
				if(propertyId == 14143) {
					return 1;
				}
				if(propertyId == -29450) {
					return null;
				}
				if(propertyId == -8514) {
					return "";
				}
			}
			// Title block. Its answer for 21674 is a decoded string, whereas every other block
			// listing 21674 returns null.
			if(target is Dundas.Charting.WinControl.Title) {
				if(propertyId == 28089) {
					return true;
				}
				if(propertyId == 21674) {
					// Decoded at call time like the other StringDecoder defaults. This value
					// differs from the decoded value for 28132 below.
					return StringDecoder.Decode("ᒬᓑᓊᓛᓝᒉᒽᓒᓝᓕᓎ");
				}
				if(propertyId == 28132) {
					return StringDecoder.Decode("ᒷᓘᓝᒼᓎᓝ");
				}
				if(propertyId == -6201) {
					return true;
				}
				if(propertyId == -961) {
					return 0;
				}
				if(propertyId == -12192) {
					return "";
				}
				if(propertyId == 21308) {
					return Dundas.Charting.WinControl.TextStyle.Default;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -9302) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -11212) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -21947) {
					return 1;
				}
				if(propertyId == -18821) {
					return "";
				}
				if(propertyId == 9060) {
					return Dundas.Charting.WinControl.ChartImageWrapMode.Tile;
				}
				if(propertyId == 17734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 3008) {
					return Dundas.Charting.WinControl.ChartImageAlign.TopLeft;
				}
				if(propertyId == -1488) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == 11810) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 32523) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == 11358) {
					return fontConverter.ConvertFromString(null,System.Globalization.CultureInfo.InvariantCulture,StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏᒕᒉᒡᓙᓝ"));
				}
				if(propertyId == -4670) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 30668) {
					return System.Drawing.ContentAlignment.MiddleCenter;
				}
				if(propertyId == 18484) {
					// Uses the Docking enum, while Legend uses LegendDocking for the same id.
					// Callers comparing enums must match the enum type as well as the number.
					return Dundas.Charting.WinControl.Docking.Top;
				}
				if(propertyId == -9786) {
					return 0;
				}
				if(propertyId == 29428) {
					return System.Drawing.Color.FromArgb(128,0,0,0);
				}
				if(propertyId == -8514) {
					return "";
				}
			}
			// BorderSkinAttributes block. None of its ids appear in any other block, so nothing
			// here overlaps with other targets.
			if(target is Dundas.Charting.WinControl.BorderSkinAttributes) {
				if(propertyId == 26365) {
					return System.Drawing.Color.White;
				}
				if(propertyId == 7391) {
					return Dundas.Charting.WinControl.BorderSkinStyle.None;
				}
				if(propertyId == 18602) {
					return System.Drawing.Color.Gray;
				}
				if(propertyId == -1015) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -23016) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == -8848) {
					return "";
				}
				if(propertyId == 6299) {
					return Dundas.Charting.WinControl.ChartImageWrapMode.Tile;
				}
				if(propertyId == -3659) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 30303) {
					return Dundas.Charting.WinControl.ChartImageAlign.TopLeft;
				}
				if(propertyId == -3145) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == -9767) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -24718) {
					// Int32 1.
					return 1;
				}
				if(propertyId == -31229) {
					return Dundas.Charting.WinControl.ChartDashStyle.NotSet;
				}
			}
			// ChartArea block. It reuses the background-related ids seen in Chart, Legend and
			// Title. For -11212 it returns ChartDashStyle.NotSet, whereas Legend and Title return
			// Solid.
			if(target is Dundas.Charting.WinControl.ChartArea) {
				if(propertyId == 28089) {
					return true;
				}
				if(propertyId == -13803) {
					return StringDecoder.Decode("ᒷᓘᓝᒼᓎᓝ");
				}
				if(propertyId == 22654) {
					return Dundas.Charting.WinControl.AreaAlignOrientation.Vertical;
				}
				if(propertyId == -14302) {
					return Dundas.Charting.WinControl.AreaAlignType.All;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 32523) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == -18821) {
					return "";
				}
				if(propertyId == 9060) {
					return Dundas.Charting.WinControl.ChartImageWrapMode.Tile;
				}
				if(propertyId == 17734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 3008) {
					return Dundas.Charting.WinControl.ChartImageAlign.TopLeft;
				}
				if(propertyId == -1488) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == 11810) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 29428) {
					return System.Drawing.Color.FromArgb(128,0,0,0);
				}
				if(propertyId == -9786) {
					return 0;
				}
				if(propertyId == -9302) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -21947) {
					return 1;
				}
				if(propertyId == -11212) {
					return Dundas.Charting.WinControl.ChartDashStyle.NotSet;
				}
				if(propertyId == 21674) {
					return null;
				}
				if(propertyId == 1545) {
					return false;
				}
			}
			// Cursor block. Positions default to double.NaN. Comparing an unboxed NaN with == is
			// always false, but boxed Double.Equals treats NaN as equal to NaN, so callers should
			// compare with Equals.
			if(target is Dundas.Charting.WinControl.Cursor) {
				if(propertyId == -15060) {
					return double.NaN;
				}
				if(propertyId == 6593) {
					return double.NaN;
				}
				if(propertyId == 29442) {
					return double.NaN;
				}
				if(propertyId == -28281) {
					return false;
				}
				if(propertyId == -1714) {
					return false;
				}
				if(propertyId == 8283) {
					return true;
				}
				if(propertyId == -27346) {
					return Dundas.Charting.WinControl.AxisType.Primary;
				}
				if(propertyId == -4502) {
					// Double 1.0. Axis returns 0.0 and Grid returns NaN for this same id.
					return 1.0;
				}
				if(propertyId == 19354) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == -20877) {
					return 0.0;
				}
				if(propertyId == 27059) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == -6776) {
					// Red, where Axis, Grid and AxisScaleBreakStyle return Black for -6776.
					return System.Drawing.Color.Red;
				}
				if(propertyId == 31758) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -32097) {
					return 1;
				}
				if(propertyId == 6292) {
					return System.Drawing.Color.LightGray;
				}
			}
			// Axis block. Its interval entries default to 0.0 with DateTimeIntervalType.Auto,
			// unlike the NaN and NotSet pairs in Grid and Label.
			if(target is Dundas.Charting.WinControl.Axis) {
				if(propertyId == -13566) {
					return false;
				}
				if(propertyId == 12625) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -12709) {
					return Dundas.Charting.WinControl.ArrowsType.None;
				}
				if(propertyId == 21182) {
					return true;
				}
				if(propertyId == -22680) {
					return 6;
				}
				if(propertyId == -9642) {
					return 10;
				}
				if(propertyId == -15401) {
					// A flags value built by bitwise OR of five LabelsAutoFitStyle members.
					// Callers testing one flag should use HasFlag or masking, not equality with a
					// single member.
					return Dundas.Charting.WinControl.LabelsAutoFitStyle.IncreaseFont | Dundas.Charting.WinControl.LabelsAutoFitStyle.DecreaseFont | Dundas.Charting.WinControl.LabelsAutoFitStyle.OffsetLabels | Dundas.Charting.WinControl.LabelsAutoFitStyle.LabelsAngleStep30 | Dundas.Charting.WinControl.LabelsAutoFitStyle.WordWrap;
				}
				if(propertyId == 10714) {
					return true;
				}
				if(propertyId == -1905) {
					return "";
				}
				if(propertyId == 332) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 19286) {
					return System.Drawing.StringAlignment.Center;
				}
				if(propertyId == -12312) {
					return fontConverter.ConvertFromString(null,System.Globalization.CultureInfo.InvariantCulture,StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏᒕᒉᒡᓙᓝ"));
				}
				if(propertyId == -6776) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -32097) {
					return 1;
				}
				if(propertyId == 31758) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -8514) {
					return "";
				}
				if(propertyId == -4502) {
					return 0.0;
				}
				if(propertyId == -20877) {
					return 0.0;
				}
				if(propertyId == 19354) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == 27059) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
			}
			// Grid block. Interval values are double.NaN paired with DateTimeIntervalType.NotSet.
			if(target is Dundas.Charting.WinControl.Grid) {
				if(propertyId == -20877) {
					return double.NaN;
				}
				if(propertyId == 27059) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.NotSet;
				}
				if(propertyId == -4502) {
					return double.NaN;
				}
				if(propertyId == 19354) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.NotSet;
				}
				if(propertyId == -6776) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 31758) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -32097) {
					return 1;
				}
				if(propertyId == 23374) {
					return true;
				}
				if(propertyId == 28837) {
					return true;
				}
			}
			// TickMark block. -23192 returns the float 1f here, though Chart returns a Size for
			// the same id.
			if(target is Dundas.Charting.WinControl.TickMark) {
				if(propertyId == 21308) {
					return Dundas.Charting.WinControl.TickMarkStyle.Outside;
				}
				if(propertyId == -23192) {
					return 1f;
				}
			}
			// StripLine block. It holds three numeric-and-interval-type pairs, each defaulting to
			// 0.0 with DateTimeIntervalType.Auto.
			if(target is Dundas.Charting.WinControl.StripLine) {
				if(propertyId == -20877) {
					return 0.0;
				}
				if(propertyId == 27059) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == -4502) {
					return 0.0;
				}
				if(propertyId == 19354) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == -29341) {
					return 0.0;
				}
				if(propertyId == -14157) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -9302) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -11212) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
				if(propertyId == -21947) {
					return 1;
				}
				if(propertyId == -18821) {
					return "";
				}
				if(propertyId == 9060) {
					return Dundas.Charting.WinControl.ChartImageWrapMode.Tile;
				}
				if(propertyId == 17734) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 3008) {
					return Dundas.Charting.WinControl.ChartImageAlign.TopLeft;
				}
				if(propertyId == -1488) {
					return Dundas.Charting.WinControl.GradientType.None;
				}
				if(propertyId == 11810) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 32523) {
					return Dundas.Charting.WinControl.ChartHatchStyle.None;
				}
				if(propertyId == -1905) {
					return "";
				}
				if(propertyId == 332) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == 19286) {
					// StringAlignment.Far, whereas Axis and Legend return Center for 19286; the
					// next entry returns Near for a separate alignment id.
					return System.Drawing.StringAlignment.Far;
				}
				if(propertyId == 9496) {
					return System.Drawing.StringAlignment.Near;
				}
				if(propertyId == -12312) {
					return fontConverter.ConvertFromString(null,System.Globalization.CultureInfo.InvariantCulture,StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏᒕᒉᒡᓙᓝ"));
				}
				if(propertyId == 16504) {
					// Int32 0.
					return 0;
				}
				if(propertyId == -8514) {
					return "";
				}
			}
			// Label block. Its interval defaults are NaN with NotSet, the same as Grid, and it
			// also parses the shared font string.
			if(target is Dundas.Charting.WinControl.Label) {
				if(propertyId == -20877) {
					return double.NaN;
				}
				if(propertyId == 27059) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.NotSet;
				}
				if(propertyId == -4502) {
					return double.NaN;
				}
				if(propertyId == 19354) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.NotSet;
				}
				if(propertyId == 11358) {
					return fontConverter.ConvertFromString(null,System.Globalization.CultureInfo.InvariantCulture,StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏᒕᒉᒡᓙᓝ"));
				}
				if(propertyId == -10723) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -6039) {
					// Int32 0.
					return 0;
				}
				if(propertyId == -13835) {
					return false;
				}
				if(propertyId == -20426) {
					return true;
				}
				if(propertyId == 15704) {
					return false;
				}
				if(propertyId == 30962) {
					return "";
				}
				if(propertyId == 23374) {
					return true;
				}
			}
			// CustomLabel block. 17531 and 29794 default to double 0.0, and the remaining ids map
			// to empty strings, empty colors and enum members.
			if(target is Dundas.Charting.WinControl.CustomLabel) {
				if(propertyId == -8514) {
					return "";
				}
				if(propertyId == -24468) {
					return "";
				}
				if(propertyId == -9707) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 4152) {
					return Dundas.Charting.WinControl.GridTick.None;
				}
				if(propertyId == 17531) {
					return 0.0;
				}
				if(propertyId == 29794) {
					return 0.0;
				}
				if(propertyId == -12192) {
					return "";
				}
				if(propertyId == 6871) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 63) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 2005) {
					return Dundas.Charting.WinControl.LabelRow.First;
				}
				if(propertyId == -16671) {
					return 0;
				}
				if(propertyId == -10392) {
					return Dundas.Charting.WinControl.LabelMark.None;
				}
			}
			// AxisScale block. 23374 returns the enum AxisEnabled.Auto here, while most other
			// blocks return a bool true for that id.
			if(target is Dundas.Charting.WinControl.AxisScale) {
				if(propertyId == 9718) {
					return Dundas.Charting.WinControl.IntervalAutoMode.FixedCount;
				}
				if(propertyId == 23955) {
					return false;
				}
				if(propertyId == 5291) {
					return true;
				}
				if(propertyId == 24935) {
					return true;
				}
				if(propertyId == -4261) {
					return double.NaN;
				}
				if(propertyId == 32353) {
					return double.NaN;
				}
				if(propertyId == 12939) {
					return double.NaN;
				}
				if(propertyId == 23374) {
					return Dundas.Charting.WinControl.AxisEnabled.Auto;
				}
				if(propertyId == -4362) {
					return false;
				}
				if(propertyId == -8167) {
					// Double 10.0, not Int32.
					return 10.0;
				}
			}
			// AxisScaleBreakStyle block. 23374 defaults to false here, the opposite of most other
			// blocks.
			if(target is Dundas.Charting.WinControl.AxisScaleBreakStyle) {
				if(propertyId == 5291) {
					return Dundas.Charting.WinControl.AutoBool.Auto;
				}
				if(propertyId == 28249) {
					return 2;
				}
				if(propertyId == -5204) {
					return 25;
				}
				if(propertyId == 23374) {
					return false;
				}
				if(propertyId == 870) {
					return Dundas.Charting.WinControl.BreakLineType.Ragged;
				}
				if(propertyId == 7506) {
					// Double 1.5.
					return 1.5;
				}
				if(propertyId == -6776) {
					return System.Drawing.Color.Black;
				}
				if(propertyId == -32097) {
					return 1;
				}
				if(propertyId == 31758) {
					return Dundas.Charting.WinControl.ChartDashStyle.Solid;
				}
			}
			// AxisDataView block. The numeric entries default to NaN, except 20924, which is 1.0.
			// Each has a matching DateTimeIntervalType.Auto entry.
			if(target is Dundas.Charting.WinControl.AxisDataView) {
				if(propertyId == -15060) {
					return double.NaN;
				}
				if(propertyId == -23192) {
					return double.NaN;
				}
				if(propertyId == 12616) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == 30968) {
					return double.NaN;
				}
				if(propertyId == -27192) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == 25320) {
					return true;
				}
				if(propertyId == 11504) {
					return double.NaN;
				}
				if(propertyId == 18992) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
				if(propertyId == 20924) {
					return 1.0;
				}
				if(propertyId == -532) {
					return Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
				}
			}
			// AxisScrollBar block. -23192 is a double 14.0 here, a third boxed type for that id
			// after Size and float.
			if(target is Dundas.Charting.WinControl.AxisScrollBar) {
				if(propertyId == 12508) {
					return true;
				}
				if(propertyId == 23374) {
					return true;
				}
				if(propertyId == 14606) {
					return Dundas.Charting.WinControl.ScrollBarButtonStyle.All;
				}
				if(propertyId == -23192) {
					return 14.0;
				}
				if(propertyId == 26980) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == -6776) {
					return System.Drawing.Color.Empty;
				}
				if(propertyId == 10821) {
					return System.Drawing.Color.Empty;
				}
			}
			// ChartArea3DStyle block. All numeric entries are Int32: 0, 30, 30, 7, 100 and 100.
			if(target is Dundas.Charting.WinControl.ChartArea3DStyle) {
				if(propertyId == -15773) {
					return false;
				}
				if(propertyId == 11911) {
					return true;
				}
				if(propertyId == 32544) {
					return false;
				}
				if(propertyId == -19995) {
					return Dundas.Charting.WinControl.LightStyle.Simplistic;
				}
				if(propertyId == -28257) {
					return 0;
				}
				if(propertyId == 30056) {
					return 30;
				}
				if(propertyId == 13385) {
					return 30;
				}
				if(propertyId == -16441) {
					return 7;
				}
				if(propertyId == 22232) {
					return 100;
				}
				if(propertyId == -11604) {
					return 100;
				}
			}
			// Reached when the target is null, matches none of the tested types, or matches types
			// whose blocks do not list propertyId.
			return null;
		}
	}
}
