/*
 * Maps an object and a numeric property id to the value that property holds when it has not been
 * changed. The single method tests the object against a fixed sequence of type checks. Inside each
 * matching type's block it compares the id against a list and returns the first hit; otherwise
 * control falls through to the next block and, after the last one, to a null result. No state is
 * kept between calls: the converters are created fresh on every call, and any Font returned is
 * parsed anew each time. A later block can only answer ids that no earlier matching block
 * answered, so the order of the blocks is part of the behaviour.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Dundas.Charting.WinControl;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Windows.Forms.Design;

namespace Dundas.Charting.WinControl.Utilities
{
	internal partial class SmartClientSerializerHelper
	{

		/// <summary>
		/// Works purely by comparison: obj is tested with is against each block's type in turn, and
		/// every block it matches is scanned top to bottom for propertyId. A null obj matches no
		/// block and yields null. An id that no matching block lists also yields null, which is the
		/// same value many blocks return on purpose, so the result alone cannot tell a null default
		/// from an id with no entry. The boxed type of each result matters because boxed int 1 and
		/// boxed double 1.0 are not equal under Equals, so each value keeps the exact numeric type
		/// its property uses.
		/// </summary>
		internal static object GetPropertyDefaultValue(object obj, short propertyId)
		{
			// Used by every font entry to parse the text "…, 8pt" into a Font. Passing
			// CultureInfo.InvariantCulture makes the name and size split the same way whatever the
			// current thread culture is.
			FontConverter fontConverter = new FontConverter();
			CursorConverter cursorConverter = new CursorConverter();
			
			// ************************************************************************
			//** Chart
			// ************************************************************************
			if(obj is Chart)
			{
				// Ids only have meaning inside the block that lists them. For example, -23192 here
				// is a Size of 300 by 300, while TickMark gives 1.0F, AxisDataView double.NaN and
				// AxisScrollBar 14.0 for the same number.
				if(propertyId==-4213){return null;}
				if(propertyId==-20972){return false;}
				// The same id 18054 gives ChartColorPalette.Default for a Chart but
				// ChartColorPalette.None for a Series, so the answer depends on which object is
				// asked.
				if(propertyId==18054){return ChartColorPalette.Default;}
				if(propertyId==-5351){return AntiAliasing.All;}
				if(propertyId==-17249){return TextAntiAliasingQuality.High;}
				if(propertyId==-12076){return true;}
				if(propertyId==10821){return Color.White;}
				if(propertyId==-21704){return Color.Empty;}
				if(propertyId==-486){return Color.Empty;}
				if(propertyId==-23192){return new System.Drawing.Size(300, 300);}
				// Ids that return "" and ids that return null are different defaults: an empty
				// string does not equal null, so the two must not be swapped.
				if(propertyId==-1905){return "";}
				if(propertyId==-22105){return Color.Black;}
				// Each hit creates a new Font instance. A caller matching it against a property
				// value must therefore compare with Equals, which compares the font's properties,
				// because reference equality would never match.
				if(propertyId==-12312){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, 	"Microsoft Sans Serif, 8pt");}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-18821){return "";}
				if(propertyId==9060){return ChartImageWrapMode.Tile;}
				if(propertyId==17734){return Color.Empty;}
				if(propertyId==3008){return ChartImageAlign.TopLeft;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==-15368){return Color.White;}
				// Boxed as int. A property holding a float or double 1 would not be Equals to this
				// value.
				if(propertyId==383){return 1;}
				// NotSet here and for ChartArea's -11212, while Legend, Title and StripLine use
				// Solid for their border-style ids.
				if(propertyId==-6034){return ChartDashStyle.NotSet;}
				if(propertyId==4006){return "";}
			}
			// ************************************************************************
			//** NamedImage
			// ************************************************************************
			if(obj is NamedImage)
			{
				// Both NamedImage ids default to null.
				if(propertyId==21674){return null;}
				if(propertyId==-24468){return null;}
			}
			// ************************************************************************
			//** Series
			// ************************************************************************
			if(obj is Series)
			{
				// 21674 returns null here and in most blocks that list it. Only Title returns a
				// non-null value for this id ("Chart Title").
				if(propertyId==21674){return null;}
				if(propertyId==-7778){return "";}
				if(propertyId==5006){return "";}
				if(propertyId==-30864){return "Default";}
				// Both value-type ids of a Series default to ChartValueTypes.Auto.
				if(propertyId==21346){return ChartValueTypes.Auto;}
				if(propertyId==18403){return false;}
				if(propertyId==-28093){return ChartValueTypes.Auto;}
				if(propertyId==-3059){return 1;}
				if(propertyId==18054){return ChartColorPalette.None;}
				if(propertyId==-26519){return 1;}
				if(propertyId==-9786){return 0;}
				// Black with alpha 128 out of 255, so about half opaque. Every block that lists
				// 29428 with this colour also lists -9786 returning 0.
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==1784){return AxisType.Primary;}
				if(propertyId==-2183){return AxisType.Primary;}
				if(propertyId==23374){return true;}
				if(propertyId==28227){return "Column";}
				if(propertyId==-28848){return "Default";}
				if(propertyId==-25710){return "";}
			}
			// ************************************************************************
			//** DataPoint
			// ************************************************************************
			if(obj is DataPoint)
			{
				// The boxed type is double, unlike the int zeros in most other blocks.
				if(propertyId==-2014){return 0.0;}
				if(propertyId==26130){return null;}
				if(propertyId==-6054){return false;}
			}
			// ************************************************************************
			//** DataPointAttributes
			// ************************************************************************
			if(obj is DataPointAttributes)
			{
				// Every id in this block returns null except 18073, which returns an empty string.
				// An object that matches both DataPoint and this type gets DataPoint's three ids
				// from the earlier block and all other ids from here.
				if(propertyId==-339){return null;}
				if(propertyId==-25710){return null;}
				if(propertyId==-24298){return null;}
				if(propertyId==26265){return null;}
				if(propertyId==-4670){return null;}
				if(propertyId==-9302){return null;}
				if(propertyId==-11212){return null;}
				if(propertyId==-21947){return null;}
				// -18821 is null here, while Chart, Legend, Title, ChartArea and StripLine return
				// "" for the same id.
				if(propertyId==-18821){return null;}
				if(propertyId==9060){return null;}
				if(propertyId==17734){return null;}
				if(propertyId==3008){return null;}
				if(propertyId==-1488){return null;}
				if(propertyId==11810){return null;}
				if(propertyId==32523){return null;}
				if(propertyId==11358){return null;}
				if(propertyId==-10723){return null;}
				if(propertyId==-6039){return null;}
				if(propertyId==-2746){return null;}
				if(propertyId==-202){return null;}
				if(propertyId==-7178){return null;}
				if(propertyId==-31005){return null;}
				if(propertyId==-16176){return null;}
				if(propertyId==17848){return null;}
				if(propertyId==-7345){return null;}
				// The only non-null default in this block.
				if(propertyId==18073){return "";}
				if(propertyId==-8514){return null;}
				if(propertyId==24792){return null;}
				if(propertyId==16973){return null;}
				if(propertyId==-16309){return null;}
				if(propertyId==-19279){return null;}
				if(propertyId==-2030){return null;}
				if(propertyId==28312){return null;}
				if(propertyId==13353){return null;}
				if(propertyId==-4562){return null;}
			}
			// ************************************************************************
			//** FinancialMarker
			// ************************************************************************
			if(obj is FinancialMarker)
			{
				// The marker type defaults to FibonacciArcs rather than to a None member.
				if(propertyId==11059){return FinancialMarkerType.FibonacciArcs;}
				if(propertyId==-29557){return 0;}
				if(propertyId==3303){return 0;}
				if(propertyId==-32178){return 0;}
				if(propertyId==29994){return 0;}
				if(propertyId==-6776){return Color.Gray;}
				if(propertyId==6871){return Color.Black;}
				// Id 11358 yields a font here, in Legend, in Title and in Label, but null in
				// LegendCellColumn and LegendCell.
				if(propertyId==11358){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
			}
			// ************************************************************************
			//** SmartLabelsStyle
			// ************************************************************************
			if(obj is SmartLabelsStyle)
			{
				// 23374 is false here, while Series, Legend, LegendItem, Grid, Label and
				// AxisScrollBar return true for it.
				if(propertyId==23374){return false;}
				if(propertyId==-13338){return false;}
				if(propertyId==-17725){return true;}
				// The bitwise OR of the eight named LabelAlignment members. A stored value equals
				// this default only if it carries exactly the same combined bits.
				if(propertyId==17042){return LabelAlignment.Top | LabelAlignment.Bottom | LabelAlignment.Right | LabelAlignment.Left | LabelAlignment.TopLeft | LabelAlignment.TopRight | LabelAlignment.BottomLeft | LabelAlignment.BottomRight;}
				if(propertyId==12090){return 0.0;}
				// Both values are doubles (0.0 and 30.0), not ints.
				if(propertyId==-13528){return 30.0;}
				if(propertyId==-4063){return LabelOutsidePlotAreaStyle.Partial;}
				if(propertyId==-12362){return LabelCalloutStyle.Underlined;}
				if(propertyId==32634){return Color.Black;}
				if(propertyId==-23568){return ChartDashStyle.Solid;}
				// Color.Transparent, unlike the Color.Empty that most colour ids in the file
				// return.
				if(propertyId==29631){return Color.Transparent;}
				if(propertyId==-17151){return 1;}
				if(propertyId==20372){return LineAnchorCap.Arrow;}
			}
			// ************************************************************************
			//** Legend
			// ************************************************************************
			if(obj is Legend)
			{
				// The largest block. Its ids overlap those of Chart, Title and ChartArea, often
				// with different values.
				if(propertyId==21674){return null;}
				// Returned as the text "NotSet", not as an enum value. Title, Annotation,
				// AnnotationGroup and ChartArea do the same for their matching ids.
				if(propertyId==28132){return "NotSet";}
				if(propertyId==-6201){return true;}
				if(propertyId==-12706){return false;}
				if(propertyId==23374){return true;}
				if(propertyId==12898){return true;}
				if(propertyId==4617){return LegendStyle.Table;}
				// Boxed int 7.
				if(propertyId==-6255){return 7;}
				if(propertyId==10289){return 50F;}
				if(propertyId==-7936){return LegendTableStyle.Auto;}
				if(propertyId==1125){return LegendSeparatorType.None;}
				if(propertyId==25954){return Color.Black;}
				if(propertyId==19521){return LegendSeparatorType.None;}
				if(propertyId==12054){return Color.Black;}
				if(propertyId==-13111){return 50;}
				// 10821 is Color.Empty for a Legend, but Color.White for a Chart.
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==-9302){return Color.Empty;}
				// This border-style id defaults to Solid here, but to NotSet for ChartArea.
				if(propertyId==-11212){return ChartDashStyle.Solid;}
				if(propertyId==-21947){return 1;}
				if(propertyId==-18821){return "";}
				if(propertyId==9060){return ChartImageWrapMode.Tile;}
				if(propertyId==17734){return Color.Empty;}
				if(propertyId==3008){return ChartImageAlign.TopLeft;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==11358){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, 	"Microsoft Sans Serif, 8pt");}
				if(propertyId==-10723){return Color.Black;}
				// Near for 30668 and Center for 19286. Both are StringAlignment values, unlike the
				// ContentAlignment that other blocks return for 30668.
				if(propertyId==30668){return StringAlignment.Near;}
				if(propertyId==18484){return LegendDocking.Right;}
				if(propertyId==-9786){return 0;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==1949){return 25;}
				if(propertyId==3697){return AutoBool.Auto;}
				if(propertyId==10035){return false;}
				if(propertyId==-30320){return Color.Empty;}
				if(propertyId==-1905){return "";}
				if(propertyId==332){return Color.Black;}
				if(propertyId==-561){return Color.Empty;}
				// -12312 is null for a Legend, but a parsed font for Chart, Axis and StripLine.
				if(propertyId==-12312){return null;}
				if(propertyId==19286){return StringAlignment.Center;}
				if(propertyId==15572){return LegendSeparatorType.None;}
				if(propertyId==-31925){return Color.Black;}
			}
			// ************************************************************************
			//** ElementPosition
			// ************************************************************************
			if(obj is ElementPosition)
			{
				// The four position ids are float zeros here. The Annotation block returns
				// double.NaN for the same four ids, and AnnotationPathPoint returns float zeros
				// for two of them.
				if(propertyId==-18945){return 0.0F;}
				if(propertyId==-18946){return 0.0F;}
				if(propertyId==23757){return 0.0F;}
				if(propertyId==22534){return 0.0F;}
				// The only other id in this block, and it defaults to true.
				if(propertyId==-18190){return true;}
			}
			// ************************************************************************
			//** LegendCellColumn
			// ************************************************************************
			if(obj is LegendCellColumn)
			{
				if(propertyId==21674){return null;}
				if(propertyId==-13537){return LegendCellColumnType.Text;}
				// The text "#LEGENDTEXT" is returned exactly as written; nothing here expands it.
				if(propertyId==-12192){return "#LEGENDTEXT";}
				if(propertyId==6871){return Color.Empty;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==11358){return null;}
				// A 200 by 70 Size, the same value LegendCell gives for -24131.
				if(propertyId==-24131){return new System.Drawing.Size(200, 70);}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				if(propertyId==-29450){return null;}
				if(propertyId==-8514){return "";}
				if(propertyId==-24357){return "";}
				if(propertyId==2141){return Color.Black;}
				if(propertyId==-19734){return Color.Empty;}
				if(propertyId==26077){return null;}
				if(propertyId==32222){return StringAlignment.Center;}
				// Both of these ids default to int -1, not 0.
				if(propertyId==-9235){return -1;}
				if(propertyId==-8797){return -1;}
			}
			// ************************************************************************
			//** LegendItem
			// ************************************************************************
			if(obj is LegendItem)
			{
				// 21674 null, as in the other legend blocks.
				if(propertyId==21674){return null;}
				if(propertyId==-4670){return Color.Empty;}
				if(propertyId==-24468){return "";}
				if(propertyId==21308){return LegendImageStyle.Rectangle;}
				if(propertyId==-9302){return Color.Black;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==17734){return Color.Empty;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				// -21947 gives int 1 here, in Legend, Title, ChartArea, StripLine and
				// ToolbarAttributes, but null in DataPointAttributes.
				if(propertyId==-21947){return 1;}
				if(propertyId==23374){return true;}
				if(propertyId==-7345){return 1;}
				if(propertyId==-11212){return ChartDashStyle.Solid;}
				if(propertyId==-9786){return 0;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==-2746){return MarkerStyle.None;}
				if(propertyId==-202){return 5;}
				if(propertyId==-7178){return "";}
				if(propertyId==-31005){return Color.Empty;}
				if(propertyId==-16176){return Color.Empty;}
				if(propertyId==17848){return Color.Empty;}
				if(propertyId==26954){return LegendSeparatorType.None;}
				if(propertyId==32705){return Color.Black;}
				if(propertyId==-8514){return "";}
			}
			// ************************************************************************
			//** LegendCell
			// ************************************************************************
			if(obj is LegendCell)
			{
				if(propertyId==21674){return null;}
				if(propertyId==20107){return LegendCellType.Text;}
				if(propertyId==-12192){return "";}
				if(propertyId==6871){return Color.Empty;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==11358){return null;}
				if(propertyId==-24468){return "";}
				if(propertyId==-9707){return Color.Empty;}
				if(propertyId==30233){return System.Drawing.Size.Empty;}
				if(propertyId==-24131){return new System.Drawing.Size(200, 70);}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				// Boxed int 1.
				if(propertyId==14143){return 1;}
				if(propertyId==-29450){return null;}
				if(propertyId==-8514){return "";}
			}
			// ************************************************************************
			//** Title
			// ************************************************************************
			if(obj is Title)
			{
				// 28089 defaults to true here and in Annotation, AnnotationGroup, ChartArea and
				// Command.
				if(propertyId==28089){return true;}
				// The only block in which 21674 has a non-null default, the literal "Chart Title".
				if(propertyId==21674){return "Chart Title";}
				if(propertyId==28132){return "NotSet";}
				if(propertyId==-6201){return true;}
				if(propertyId==-961){return 0;}
				if(propertyId==-12192){return "";}
				// 21308 is TextStyle.Default for a Title, but LegendImageStyle.Rectangle for a
				// LegendItem and TickMarkStyle.Outside for a TickMark.
				if(propertyId==21308){return TextStyle.Default;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==-9302){return Color.Empty;}
				if(propertyId==-11212){return ChartDashStyle.Solid;}
				if(propertyId==-21947){return 1;}
				if(propertyId==-18821){return "";}
				if(propertyId==9060){return ChartImageWrapMode.Tile;}
				if(propertyId==17734){return Color.Empty;}
				if(propertyId==3008){return ChartImageAlign.TopLeft;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==11358){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-4670){return Color.Black;}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				// Docking.Top here, while Legend uses LegendDocking.Right for the same id 18484.
				if(propertyId==18484){return Docking.Top;}
				if(propertyId==-9786){return 0;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==-8514){return "";}
			}
			// ************************************************************************
			//** ArrowAnnotation
			// ************************************************************************
			if(obj is ArrowAnnotation)
			{
				// This block sits above Annotation, so an ArrowAnnotation that is also an
				// Annotation gets these three ids from here. For -14719 it receives TopLeft and
				// never reaches Annotation's BottomCenter.
				if(propertyId==-30433){return ArrowStyle.Simple;}
				if(propertyId==21707){return 5;}
				if(propertyId==-14719){return ContentAlignment.TopLeft;}
			}
			// ************************************************************************
			//** Annotation
			// ************************************************************************
			if(obj is Annotation)
			{
				// Derived annotation types, such as text, callout, group, image, line, polyline,
				// polygon and rectangle, fall into this block first if they derive from
				// Annotation. So for an id listed both here and in their own later block, the
				// value here is returned. Callouts skip this block for ids 6243, 6242 and -14719,
				// and line annotations for -14719, so their own blocks answer those ids. Move a
				// subtype block above this one if it must take priority.
				if(propertyId==21674){return null;}
				// Like the other "NotSet" entries, this default is text rather than an enum
				// member.
				if(propertyId==12145){return "NotSet";}
				if(propertyId==-11863){return true;}
				// double.NaN marks these four ids as unset. NaN is never == to itself, but boxed
				// NaN values compare equal under Equals, so matching against them needs Equals.
				if(propertyId==-18945){return double.NaN;}
				if(propertyId==-18946){return double.NaN;}
				if(propertyId==23757){return double.NaN;}
				if(propertyId==22534){return double.NaN;}
				if(propertyId==25404){return false;}
				if(propertyId==28089){return true;}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				if(propertyId==6871){return Color.Black;}
				// Annotation types use id 12443 for their font, while the chart elements above use
				// 11358 or -12312.
				if(propertyId==12443){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-2335){return TextStyle.Default;}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==-9786){return 0;}
				// Three string ids default to "" rather than null.
				if(propertyId==14667){return "";}
				if(propertyId==746){return "";}
				if(propertyId==31757){return "";}
				// Two more double ids default to NaN.
				if(propertyId==-1614){return double.NaN;}
				if(propertyId==-1613){return double.NaN;}
				if(propertyId==6243 && !(obj is CalloutAnnotation)){return 0.0;}
				if(propertyId==6242 && !(obj is CalloutAnnotation)){return 0.0;}
				// Six boolean ids that all default to true. AnnotationGroup repeats the same six
				// ids with the same values.
				if(propertyId==8432){return true;}
				if(propertyId==-1730){return true;}
				if(propertyId==-24397){return true;}
				if(propertyId==4165){return true;}
				if(propertyId==5533){return true;}
				if(propertyId==-10099){return true;}
				if(propertyId==-8514){return "";}
				if(propertyId==-14719 && !(obj is CalloutAnnotation) && !(obj is LineAnnotation)){return ContentAlignment.BottomCenter;}
			}
			// ************************************************************************
			//** AnnotationSmartLabelsStyle
			// ************************************************************************
			if(obj is AnnotationSmartLabelsStyle)
			{
				// These six ids and values match the SmartLabelsStyle block exactly. An object of
				// both types therefore gets the same answer whichever block is reached first.
				if(propertyId==-12362){return LabelCalloutStyle.Underlined;}
				if(propertyId==32634){return Color.Black;}
				if(propertyId==-23568){return ChartDashStyle.Solid;}
				if(propertyId==29631){return Color.Transparent;}
				if(propertyId==-17151){return 1;}
				if(propertyId==20372){return LineAnchorCap.Arrow;}
			}
			// ************************************************************************
			//** TextAnnotation
			// ************************************************************************
			if(obj is TextAnnotation)
			{
				// Of this block's ids, only -12192 and -7980 are missing from the Annotation
				// block. For a TextAnnotation that is also an Annotation, these two are the only
				// ones answered here.
				if(propertyId==-12192){return "";}
				// Boxed bool false.
				if(propertyId==-7980){return false;}
				if(propertyId==12443){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
			}
			// ************************************************************************
			//** CalloutAnnotation
			// ************************************************************************
			if(obj is CalloutAnnotation)
			{
				// The same id -12362 is a LabelCalloutStyle in the smart-label blocks but a
				// CalloutStyle here. The returned enum type depends on the block.
				if(propertyId==-12362){return CalloutStyle.Rectangle;}
				// LineAnchorCap.Arrow for -7614, the same cap value the smart-label blocks use for
				// 20372.
				if(propertyId==-7614){return LineAnchorCap.Arrow;}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				// The 3.0 here is reachable only because the Annotation block excludes callouts
				// for 6243 and 6242.
				if(propertyId==6243){return 3.0;}
				if(propertyId==6242){return 3.0;}
				// Reachable for the same reason. Other annotations get BottomCenter, and line
				// annotations get TopLeft.
				if(propertyId==-14719){return ContentAlignment.BottomLeft;}
			}
			// ************************************************************************
			//** AnnotationGroup
			// ************************************************************************
			if(obj is AnnotationGroup)
			{
				// Repeats many Annotation ids with the same values. For any id that both blocks
				// list, an object of both types gets the same answer.
				if(propertyId==12145){return "NotSet";}
				if(propertyId==-11863){return true;}
				if(propertyId==25404){return false;}
				if(propertyId==28089){return true;}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				if(propertyId==6871){return Color.Black;}
				if(propertyId==12443){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-2335){return TextStyle.Default;}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==-9786){return 0;}
				if(propertyId==8432){return true;}
				if(propertyId==-1730){return true;}
				if(propertyId==-24397){return true;}
				if(propertyId==4165){return true;}
				if(propertyId==5533){return true;}
				if(propertyId==-10099){return true;}
			}
			// ************************************************************************
			//** ImageAnnotation
			// ************************************************************************
			if(obj is ImageAnnotation)
			{
				if(propertyId==-24468){return "";}
				// ChartImageWrapMode.Scaled, while Chart, Legend, Title, ChartArea and StripLine
				// default their wrap-mode id 9060 to Tile.
				if(propertyId==-3309){return ChartImageWrapMode.Scaled;}
				// -9707 is Color.Empty here, in LegendCell, CustomLabel and Command.
				if(propertyId==-9707){return Color.Empty;}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				if(propertyId==6871){return Color.Black;}
				if(propertyId==12443){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-2335){return TextStyle.Default;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
			}
			// ************************************************************************
			//** LineAnnotation
			// ************************************************************************
			if(obj is LineAnnotation)
			{
				// LineAnnotation has several ids of its own, such as 3424, 16135 and 12900.
				if(propertyId==3424){return false;}
				// Both anchor-cap ids, 16135 and 12900, default to LineAnchorCap.None here, in
				// PolylineAnnotation and in PolygonAnnotation.
				if(propertyId==16135){return LineAnchorCap.None;}
				if(propertyId==12900){return LineAnchorCap.None;}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				if(propertyId==6871){return Color.Black;}
				if(propertyId==12443){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-2335){return TextStyle.Default;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				// -11863 is true, the same value the Annotation block gives for this id.
				if(propertyId==-11863){return true;}
				// Reached only because the Annotation block excludes LineAnnotation for -14719.
				if(propertyId==-14719){return ContentAlignment.TopLeft;}
			}
			// ************************************************************************
			//** PolylineAnnotation
			// ************************************************************************
			if(obj is PolylineAnnotation)
			{
				// These ids take the values listed here only if no earlier matching block already
				// answered them.
				if(propertyId==16135){return LineAnchorCap.None;}
				if(propertyId==12900){return LineAnchorCap.None;}
				if(propertyId==30668){return ContentAlignment.MiddleCenter;}
				if(propertyId==6871){return Color.Black;}
				if(propertyId==12443){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-2335){return TextStyle.Default;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				// 24474 is false here.
				if(propertyId==24474){return false;}
			}
			// ************************************************************************
			//** AnnotationPathPoint
			// ************************************************************************
			if(obj is AnnotationPathPoint)
			{
				// Float zeros, matching the ElementPosition defaults for the same two ids.
				if(propertyId==-18945){return 0.0F;}
				if(propertyId==-18946){return 0.0F;}
				// The byte cast makes the boxed value a byte. A boxed int 1 would not be Equals to
				// a byte property value of 1.
				if(propertyId==9763){return (byte)1;}
			}
			// ************************************************************************
			//** PolygonAnnotation
			// ************************************************************************
			if(obj is PolygonAnnotation)
			{
				// The same two anchor caps as the line and polyline blocks, plus four fill ids.
				if(propertyId==16135){return LineAnchorCap.None;}
				if(propertyId==12900){return LineAnchorCap.None;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
			}
			// ************************************************************************
			//** RectangleAnnotation
			// ************************************************************************
			if(obj is RectangleAnnotation)
			{
				// Outline and fill ids with the values that TextAnnotation and CalloutAnnotation
				// use.
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
			}
			// ************************************************************************
			//** BorderSkinAttributes
			// ************************************************************************
			if(obj is BorderSkinAttributes)
			{
				// Uses its own ids for background, hatch, image, gradient and border. None of them
				// overlaps the numbers the Chart block uses for similar values.
				if(propertyId==26365){return Color.White;}
				// BorderSkinStyle.None.
				if(propertyId==7391){return BorderSkinStyle.None;}
				if(propertyId==18602){return Color.Gray;}
				if(propertyId==-1015){return Color.Black;}
				if(propertyId==-23016){return ChartHatchStyle.None;}
				if(propertyId==-8848){return "";}
				if(propertyId==6299){return ChartImageWrapMode.Tile;}
				if(propertyId==-3659){return Color.Empty;}
				if(propertyId==30303){return ChartImageAlign.TopLeft;}
				if(propertyId==-3145){return GradientType.None;}
				if(propertyId==-9767){return Color.Empty;}
				if(propertyId==-24718){return 1;}
				if(propertyId==-31229){return ChartDashStyle.NotSet;}
			}
			// ************************************************************************
			//** ChartArea
			// ************************************************************************
			if(obj is ChartArea)
			{
				if(propertyId==28089){return true;}
				if(propertyId==-13803){return "NotSet";}
				if(propertyId==22654){return AreaAlignOrientation.Vertical;}
				if(propertyId==-14302){return AreaAlignType.All;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-18821){return "";}
				if(propertyId==9060){return ChartImageWrapMode.Tile;}
				if(propertyId==17734){return Color.Empty;}
				if(propertyId==3008){return ChartImageAlign.TopLeft;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==-9786){return 0;}
				// -9302 is Color.Black here, Color.Empty for Legend, Title and StripLine, and null
				// for DataPointAttributes.
				if(propertyId==-9302){return Color.Black;}
				if(propertyId==-21947){return 1;}
				if(propertyId==-11212){return ChartDashStyle.NotSet;}
				if(propertyId==21674){return null;}
				// Boxed bool false.
				if(propertyId==1545){return false;}
			}
			// ************************************************************************
			//** Cursor
			// ************************************************************************
			if(obj is Cursor)
			{
				// Three double ids default to NaN.
				if(propertyId==-15060){return double.NaN;}
				if(propertyId==6593){return double.NaN;}
				if(propertyId==29442){return double.NaN;}
				if(propertyId==-28281){return false;}
				if(propertyId==-1714){return false;}
				if(propertyId==8283){return true;}
				if(propertyId==-27346){return AxisType.Primary;}
				// -4502 is 1.0 here, 0.0 for Axis and StripLine, and double.NaN for Grid and
				// Label.
				if(propertyId==-4502){return 1.0;}
				if(propertyId==19354){return DateTimeIntervalType.Auto;}
				if(propertyId==-20877){return 0.0;}
				if(propertyId==27059){return DateTimeIntervalType.Auto;}
				// Color.Red, unlike the black that most line-colour ids default to.
				if(propertyId==-6776){return Color.Red;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==-32097){return 1;}
				// Color.LightGray for 6292.
				if(propertyId==6292){return Color.LightGray;}
			}
			// ************************************************************************
			//** Axis
			// ************************************************************************
			if(obj is Axis)
			{
				if(propertyId==-13566){return false;}
				if(propertyId==12625){return Color.Empty;}
				if(propertyId==-12709){return ArrowsType.None;}
				if(propertyId==21182){return true;}
				// Boxed ints 6 and 10.
				if(propertyId==-22680){return 6;}
				if(propertyId==-9642){return 10;}
				// The bitwise OR of five LabelsAutoFitStyle members. A stored value equals this
				// default only with exactly these five bits.
				if(propertyId==-15401){return LabelsAutoFitStyle.IncreaseFont | LabelsAutoFitStyle.DecreaseFont | LabelsAutoFitStyle.OffsetLabels | LabelsAutoFitStyle.LabelsAngleStep30 | LabelsAutoFitStyle.WordWrap;}
				if(propertyId==10714){return true;}
				if(propertyId==-1905){return "";}
				if(propertyId==332){return Color.Black;}
				if(propertyId==19286){return StringAlignment.Center;}
				if(propertyId==-12312){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, 	"Microsoft Sans Serif, 8pt");}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==-8514){return "";}
				if(propertyId==-4502){return 0.0;}
				if(propertyId==-20877){return 0.0;}
				if(propertyId==19354){return DateTimeIntervalType.Auto;}
				if(propertyId==27059){return DateTimeIntervalType.Auto;}
			}
			// ************************************************************************
			//** Grid
			// ************************************************************************
			if(obj is Grid)
			{
				// Grid uses NaN and NotSet for the interval ids, where Axis and StripLine use 0.0
				// and Auto.
				if(propertyId==-20877){return double.NaN;}
				if(propertyId==27059){return DateTimeIntervalType.NotSet;}
				if(propertyId==-4502){return double.NaN;}
				if(propertyId==19354){return DateTimeIntervalType.NotSet;}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
				if(propertyId==-32097){return 1;}
				if(propertyId==23374){return true;}
				// Both boolean ids default to true.
				if(propertyId==28837){return true;}
			}
			// ************************************************************************
			//** TickMark
			// ************************************************************************
			if(obj is TickMark)
			{
				// TickMarkStyle.Outside for 21308.
				if(propertyId==21308){return TickMarkStyle.Outside;}
				// A float 1.0F for -23192, unlike the double in AxisDataView and AxisScrollBar.
				if(propertyId==-23192){return 1.0F;}
			}
			// ************************************************************************
			//** StripLine
			// ************************************************************************
			if(obj is StripLine)
			{
				// StripLine: all three interval pairs (-20877/27059, -4502/19354 and
				// -29341/-14157) default to 0.0 with DateTimeIntervalType.Auto.
				if(propertyId==-20877){return 0.0;}
				if(propertyId==27059){return DateTimeIntervalType.Auto;}
				if(propertyId==-4502){return 0.0;}
				if(propertyId==19354){return DateTimeIntervalType.Auto;}
				if(propertyId==-29341){return 0.0;}
				if(propertyId==-14157){return DateTimeIntervalType.Auto;}
				if(propertyId==10821){return Color.Empty;}
				if(propertyId==-9302){return Color.Empty;}
				if(propertyId==-11212){return ChartDashStyle.Solid;}
				if(propertyId==-21947){return 1;}
				if(propertyId==-18821){return "";}
				if(propertyId==9060){return ChartImageWrapMode.Tile;}
				if(propertyId==17734){return Color.Empty;}
				if(propertyId==3008){return ChartImageAlign.TopLeft;}
				if(propertyId==-1488){return GradientType.None;}
				if(propertyId==11810){return Color.Empty;}
				if(propertyId==32523){return ChartHatchStyle.None;}
				if(propertyId==-1905){return "";}
				if(propertyId==332){return Color.Black;}
				// Far for 19286, unlike Legend and Axis, which return Center for it; 9496 is Near.
				if(propertyId==19286){return StringAlignment.Far;}
				if(propertyId==9496){return StringAlignment.Near;}
				if(propertyId==-12312){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				// Boxed int 0.
				if(propertyId==16504){return 0;}
				if(propertyId==-8514){return "";}
			}
			// ************************************************************************
			//** Label
			// ************************************************************************
			if(obj is Label)
			{
				// Label uses the same NaN and NotSet interval defaults as Grid.
				if(propertyId==-20877){return double.NaN;}
				if(propertyId==27059){return DateTimeIntervalType.NotSet;}
				if(propertyId==-4502){return double.NaN;}
				if(propertyId==19354){return DateTimeIntervalType.NotSet;}
				if(propertyId==11358){return fontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, "Microsoft Sans Serif, 8pt");}
				if(propertyId==-10723){return Color.Black;}
				// -6039 is int 0 here but null in DataPointAttributes.
				if(propertyId==-6039){return 0;}
				if(propertyId==-13835){return false;}
				if(propertyId==-20426){return true;}
				if(propertyId==15704){return false;}
				// 30962 defaults to "".
				if(propertyId==30962){return "";}
				if(propertyId==23374){return true;}
			}
			// ************************************************************************
			//** CustomLabel
			// ************************************************************************
			if(obj is CustomLabel)
			{
				// CustomLabel: most text ids are "" and colour ids are Color.Empty.
				if(propertyId==-8514){return "";}
				if(propertyId==-24468){return "";}
				if(propertyId==-9707){return Color.Empty;}
				// GridTick.None for 4152.
				if(propertyId==4152){return GridTick.None;}
				// Two double zeros (17531 and 29794).
				if(propertyId==17531){return 0.0;}
				if(propertyId==29794){return 0.0;}
				if(propertyId==-12192){return "";}
				if(propertyId==6871){return Color.Empty;}
				if(propertyId==63){return Color.Empty;}
				// LabelRow.First for 2005.
				if(propertyId==2005){return LabelRow.First;}
				// -16671 is int 0; -10392 is LabelMark.None.
				if(propertyId==-16671){return 0;}
				if(propertyId==-10392){return LabelMark.None;}
			}
			// ************************************************************************
			//** AxisScale
			// ************************************************************************
			if(obj is AxisScale)
			{
				// AxisScale: 9718 is IntervalAutoMode.FixedCount.
				if(propertyId==9718){return IntervalAutoMode.FixedCount;}
				if(propertyId==23955){return false;}
				if(propertyId==5291){return true;}
				if(propertyId==24935){return true;}
				// Three double ids default to NaN.
				if(propertyId==-4261){return double.NaN;}
				if(propertyId==32353){return double.NaN;}
				if(propertyId==12939){return double.NaN;}
				// 23374 here is an AxisEnabled value, not the bool most other blocks return for
				// this id.
				if(propertyId==23374){return AxisEnabled.Auto;}
				if(propertyId==-4362){return false;}
				// 10.0 as a double.
				if(propertyId==-8167){return 10.0;}
			}
			// ************************************************************************
			//** AxisScaleBreakStyle
			// ************************************************************************
			if(obj is AxisScaleBreakStyle)
			{
				// 5291 is AutoBool.Auto here, but true for AxisScale.
				if(propertyId==5291){return AutoBool.Auto;}
				// Boxed ints 2 and 25.
				if(propertyId==28249){return 2;}
				if(propertyId==-5204){return 25;}
				if(propertyId==23374){return false;}
				// BreakLineType.Ragged for 870.
				if(propertyId==870){return BreakLineType.Ragged;}
				// 1.5 as a double.
				if(propertyId==7506){return 1.5;}
				if(propertyId==-6776){return Color.Black;}
				if(propertyId==-32097){return 1;}
				if(propertyId==31758){return ChartDashStyle.Solid;}
			}
			// ************************************************************************
			//** AxisDataView
			// ************************************************************************
			if(obj is AxisDataView)
			{
				// AxisDataView: the double ids default to NaN and the interval-type ids to Auto.
				if(propertyId==-15060){return double.NaN;}
				if(propertyId==-23192){return double.NaN;}
				if(propertyId==12616){return DateTimeIntervalType.Auto;}
				if(propertyId==30968){return double.NaN;}
				if(propertyId==-27192){return DateTimeIntervalType.Auto;}
				// 25320 is true.
				if(propertyId==25320){return true;}
				if(propertyId==11504){return double.NaN;}
				if(propertyId==18992){return DateTimeIntervalType.Auto;}
				// 20924 is 1.0 as a double.
				if(propertyId==20924){return 1.0;}
				if(propertyId==-532){return DateTimeIntervalType.Auto;}
			}
			// ************************************************************************
			//** AxisScrollBar
			// ************************************************************************
			if(obj is AxisScrollBar)
			{
				// AxisScrollBar: two bools that default to true.
				if(propertyId==12508){return true;}
				if(propertyId==23374){return true;}
				// ScrollBarButtonStyle.All for 14606.
				if(propertyId==14606){return ScrollBarButtonStyle.All;}
				// 14.0 as a double.
				if(propertyId==-23192){return 14.0;}
				// The three colour ids all default to Color.Empty.
				if(propertyId==26980){return Color.Empty;}
				if(propertyId==-6776){return Color.Empty;}
				if(propertyId==10821){return Color.Empty;}
			}
			// ************************************************************************
			//** ChartArea3DStyle
			// ************************************************************************
			if(obj is ChartArea3DStyle)
			{
				// ChartArea3DStyle: the three bool ids are false, true and false.
				if(propertyId==-15773){return false;}
				if(propertyId==11911){return true;}
				if(propertyId==32544){return false;}
				// LightStyle.Simplistic for -19995.
				if(propertyId==-19995){return LightStyle.Simplistic;}
				// All the numeric ids in this block are boxed ints: 0, 30, 30, 7, 100 and 100.
				if(propertyId==-28257){return 0;}
				if(propertyId==30056){return 30;}
				if(propertyId==13385){return 30;}
				if(propertyId==-16441){return 7;}
				if(propertyId==22232){return 100;}
				if(propertyId==-11604){return 100;}
			}
			// ************************************************************************
			//** ContextMenuAttributes
			// ************************************************************************
			if(obj is ContextMenuAttributes)
			{
				// ContextMenuAttributes lists only one id, false for 23374.
				if(propertyId==23374){return false;}
			}
			// ************************************************************************
			//** CommandUIItem
			// ************************************************************************
			if(obj is CommandUIItem)
			{
				// CommandUIItem: 15003 is null and -19373 is "".
				if(propertyId==15003){return null;}
				if(propertyId==-19373){return "";}
			}
			// ************************************************************************
			//** ToolbarAttributes
			// ************************************************************************
			if(obj is ToolbarAttributes)
			{
				// ToolbarAttributes: 23374 is false here.
				if(propertyId==23374){return false;}
				if(propertyId==31561){return true;}
				// ToolbarDocking.Top and ToolbarPlacement.InsideChart.
				if(propertyId==18484){return ToolbarDocking.Top;}
				if(propertyId==-26242){return ToolbarPlacement.InsideChart;}
				if(propertyId==10821){return Color.Empty;}
				// Border and shadow ids with the same values ChartArea uses, except that the
				// border style here is Solid.
				if(propertyId==-9302){return Color.Black;}
				if(propertyId==-21947){return 1;}
				if(propertyId==-11212){return ChartDashStyle.Solid;}
				if(propertyId==29428){return Color.FromArgb(128,0,0,0);}
				if(propertyId==-9786){return 0;}
			}
			// ************************************************************************
			//** Command
			// ************************************************************************
			if(obj is Command)
			{
				if(propertyId==30736){return null;}
				// Two boxed int zeros.
				if(propertyId==17633){return 0;}
				if(propertyId==-9249){return 0;}
				if(propertyId==12389){return null;}
				if(propertyId==-12192){return null;}
				if(propertyId==27065){return null;}
				if(propertyId==28089){return true;}
				// 23374 is null for a Command, where other blocks return a bool or an AxisEnabled
				// value.
				if(propertyId==23374){return null;}
				if(propertyId==-24468){return null;}
				if(propertyId==-9707){return Color.Empty;}
				// Shortcut.None from Windows Forms.
				if(propertyId==-27323){return Shortcut.None;}
				if(propertyId==-8223){return false;}
				if(propertyId==-19373){return "";}
				// ToggleStyle.Auto for -30826.
				if(propertyId==-30826){return ToggleStyle.Auto;}
				if(propertyId==5233){return null;}
				if(propertyId==-3352){return null;}
				if(propertyId==-15764){return null;}
			}
			
			// Reached when obj is null, matches no listed type, or when propertyId appears in none
			// of the blocks obj matched.
			return null;
		}


	}
}
