/*
 * Reads or writes one property of a charting object, chosen by the object's runtime type and a
 * numeric property id. SetGetPropertyValue runs through a fixed sequence of independent is tests,
 * one per type, and inside the matching block compares propertyId with the ids listed for that
 * type; the first id that matches returns at once. On a write, the property's current value, the
 * text form and the binary reader go to SerializerBase.ReadConvertValue, the result is cast to the
 * property's type and assigned, and null is returned. On a read, the current value comes back
 * boxed as object. The same id names the same-named property on different types; an id that no
 * block consumes ends in an InvalidOperationException on a write and in a null result on a read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Class that implements helper functions for the SmartClient binary serializer
	/// for the Charting control.
	/// </summary>
	internal partial class SmartClientSerializerHelper
	{
		#region Class properties setter and getter

		/// <summary>
		/// Set or get property for the specified object.
		/// </summary>
		/// <param name="obj">Object for which to get/set property.</param>
		/// <param name="propertyId">Identifier of the property.</param>
		/// <param name="setValue">Set value flag.</param>
		/// <param name="propertyValue">Property value object.</param>
		/// <param name="binaryReader">Binary reader is given only when setting value.</param>
		/// <returns>Property value.</returns>
		internal static object SetGetPropertyValue(object obj, short propertyId, bool setValue, string propertyValue, BinaryReader binaryReader)
		{
						// List of charting classes
			// Chart
						if(obj is Chart)
			{
				// PaletteCustomColors
				if(propertyId == -4213) {
				// Write branch: the current Color array is passed to ReadConvertValue as the first
				// argument, together with the text value and the reader, and the result is cast to
				// System.Drawing.Color[]. A reference cast lets a null result through, so a null
				// from the decoder is stored as null rather than rejected. The return null then
				// ends the whole method, so no later type block is consulted for this id.
				if(setValue) {((Chart)obj).PaletteCustomColors = (System.Drawing.Color[])SerializerBase.ReadConvertValue(((Chart)obj).PaletteCustomColors, propertyValue, binaryReader); return null;}
				// Read branch, reached only when setValue is false. The array comes back typed as
				// object, so the caller has to cast it back to Color[] before indexing it.
				return ((Chart)obj).PaletteCustomColors;
				}// SuppressExceptions
				// Inside the Chart block each id is listed once, so the order of these tests
				// affects only how many comparisons a lookup costs, not which property answers.
				// The short parameter is widened to int for each comparison with the literal.
				if(propertyId == -20972) {
				// The (bool) cast unboxes the decoder's result. A null result throws
				// NullReferenceException and a boxed value of any other type throws
				// InvalidCastException. Either way the exception is raised before the setter runs,
				// so SuppressExceptions keeps its old value.
				if(setValue) {((Chart)obj).SuppressExceptions = (bool)SerializerBase.ReadConvertValue(((Chart)obj).SuppressExceptions, propertyValue, binaryReader); return null;}
				// The getter's bool is boxed on return, which is the same shape the write branch
				// above needs ReadConvertValue to hand back for this property.
				return ((Chart)obj).SuppressExceptions;
				}// Images
				// Collection members such as Images have only a read branch. The id test still
				// matches on a write, but nothing happens inside it.
				if(propertyId == -21251) {
				// With setValue true this test matches but neither assigns nor returns. Control
				// then runs through the remaining Chart tests and the later type blocks, and if
				// none of them consumes this id for this object, the write ends in the
				// InvalidOperationException at the bottom of the method.
				if(!setValue) {return ((Chart)obj).Images;} //  Read only member
				}// Series
				if(propertyId == -6742) {
				// A read returns whatever the Series getter yields. This method never assigns the
				// Series member, so any change to its contents has to go through the returned
				// object.
				if(!setValue) {return ((Chart)obj).Series;} //  Read only member
				}// Legends
				if(propertyId == 29637) {
				// Legends is read-only in the same way as Images: a write with id 29637 is not
				// consumed here and falls through to the final check.
				if(!setValue) {return ((Chart)obj).Legends;} //  Read only member
				}// Titles
				if(propertyId == 2434) {
				// Titles is answered only on reads. The Title block further down handles ids asked
				// of a Title object itself.
				if(!setValue) {return ((Chart)obj).Titles;} //  Read only member
				}// Annotations
				// Id 5927 is also the id of the read-only Annotations member in the
				// AnnotationGroup block. In both places only the read direction is served.
				if(propertyId == 5927) {
				if(!setValue) {return ((Chart)obj).Annotations;} //  Read only member
				}// Palette
				if(propertyId == 18054) {
				// Enum property: the unboxing cast accepts the boxed ChartColorPalette that the
				// decoder returns and throws NullReferenceException on a null result. The Series
				// block reuses id 18054 for its own Palette with the same cast.
				if(setValue) {((Chart)obj).Palette = (ChartColorPalette)SerializerBase.ReadConvertValue(((Chart)obj).Palette, propertyValue, binaryReader); return null;}
				return ((Chart)obj).Palette;
				}// AntiAliasing
				if(propertyId == -5351) {
				// The current AntiAliasing value is passed first. ReadConvertValue therefore
				// receives a value of the target enum type alongside the text form and the reader,
				// and its result is unboxed to that enum.
				if(setValue) {((Chart)obj).AntiAliasing = (AntiAliasing)SerializerBase.ReadConvertValue(((Chart)obj).AntiAliasing, propertyValue, binaryReader); return null;}
				return ((Chart)obj).AntiAliasing;
				}// TextAntiAliasingQuality
				if(propertyId == -17249) {
				// Same enum pattern as AntiAliasing; a read returns the boxed
				// TextAntiAliasingQuality value.
				if(setValue) {((Chart)obj).TextAntiAliasingQuality = (TextAntiAliasingQuality)SerializerBase.ReadConvertValue(((Chart)obj).TextAntiAliasingQuality, propertyValue, binaryReader); return null;}
				return ((Chart)obj).TextAntiAliasingQuality;
				}// SoftShadows
				if(propertyId == -12076) {
				// Boolean write. A null or wrongly typed result fails the unboxing cast exactly as
				// described for SuppressExceptions, and the property is left untouched.
				if(setValue) {((Chart)obj).SoftShadows = (bool)SerializerBase.ReadConvertValue(((Chart)obj).SoftShadows, propertyValue, binaryReader); return null;}
				return ((Chart)obj).SoftShadows;
				}// ChartAreas
				if(propertyId == 30401) {
				// ChartAreas is served only on reads. Ids asked of a single ChartArea object are
				// handled in the ChartArea block further down.
				if(!setValue) {return ((Chart)obj).ChartAreas;} //  Read only member
				}// BackColor
				if(propertyId == 10821) {
				// Id 10821 names BackColor in many blocks below, from Legend and Title through the
				// annotation types to ChartArea, StripLine, AxisScrollBar and ToolbarAttributes,
				// and every one of them casts it to System.Drawing.Color. Only the first block
				// whose is test succeeds and that lists the id sets the value.
				if(setValue) {((Chart)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackColor;
				}// ForeColor
				if(propertyId == -21704) {
				// No other block in this method lists id -21704, so it resolves only for an object
				// that passes the Chart test. Asked of any other object, a read gives null and a
				// write throws.
				if(setValue) {((Chart)obj).ForeColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).ForeColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).ForeColor;
				}// UnusedColor
				if(propertyId == -486) {
				// System.Drawing.Color is a struct, so this is an unboxing cast that needs a boxed
				// Color exactly. A boxed int holding an ARGB number, for example, would throw
				// InvalidCastException rather than be converted.
				if(setValue) {((Chart)obj).UnusedColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).UnusedColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).UnusedColor;
				}// Size
				// Id -23192 also names Size on TickMark (float), AxisDataView (double) and
				// AxisScrollBar (double). The cast in each block follows that block's property
				// type, so the same id and text go through a different cast depending on which
				// type test succeeds first.
				if(propertyId == -23192) {
				// For a Chart the result must unbox to System.Drawing.Size. Because this branch
				// returns, a Chart write with id -23192 never reaches the float or double casts of
				// the later blocks.
				if(setValue) {((Chart)obj).Size = (System.Drawing.Size)SerializerBase.ReadConvertValue(((Chart)obj).Size, propertyValue, binaryReader); return null;}
				return ((Chart)obj).Size;
				}// Title
				if(propertyId == -1905) {
				// The chart's Title is a plain string, cast by reference, so a null result is
				// accepted and stored. Id -1905 is also the string Title of Legend, Axis and
				// StripLine.
				if(setValue) {((Chart)obj).Title = (string)SerializerBase.ReadConvertValue(((Chart)obj).Title, propertyValue, binaryReader); return null;}
				return ((Chart)obj).Title;
				}// TitleFontColor
				if(propertyId == -22105) {
				// TitleFontColor has an id of its own. Legend, Axis and StripLine store their
				// title colors under id 332 instead.
				if(setValue) {((Chart)obj).TitleFontColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).TitleFontColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).TitleFontColor;
				}// TitleFont
				if(propertyId == -12312) {
				// Font is a reference type, so the cast lets a null result through and the
				// property is set to null. Id -12312 is also TitleFont on Legend, Axis and
				// StripLine, each cast to System.Drawing.Font.
				if(setValue) {((Chart)obj).TitleFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Chart)obj).TitleFont, propertyValue, binaryReader); return null;}
				return ((Chart)obj).TitleFont;
				}// BackHatchStyle
				if(propertyId == 32523) {
				// BackHatchStyle, id 32523, recurs in many blocks below with the same
				// ChartHatchStyle cast. Only the object's first matching block decides which
				// property is set.
				if(setValue) {((Chart)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((Chart)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackHatchStyle;
				}// BackImage
				if(propertyId == -18821) {
				// BackImage is held as a string here, not as an image object. Contrast
				// NamedImage.Image, whose decoded value is a System.Drawing.Image.
				if(setValue) {((Chart)obj).BackImage = (string)SerializerBase.ReadConvertValue(((Chart)obj).BackImage, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackImage;
				}// BackImageMode
				if(propertyId == 9060) {
				// BackImageMode takes a ChartImageWrapMode. ImageAnnotation stores the same enum
				// under its own id -3309 as ImageMode, and BorderSkinAttributes does so under 6299
				// as FrameBackImageMode.
				if(setValue) {((Chart)obj).BackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((Chart)obj).BackImageMode, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackImageMode;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				// Color struct again: the current transparency color goes in as the template and a
				// boxed Color must come back for the unboxing cast to succeed.
				if(setValue) {((Chart)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackImageTranspColor;
				}// BackImageAlign
				if(propertyId == 3008) {
				// ChartImageAlign enum. Id 3008 is reused for BackImageAlign in the
				// DataPointAttributes, Legend, Title, ChartArea and StripLine blocks.
				if(setValue) {((Chart)obj).BackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((Chart)obj).BackImageAlign, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackImageAlign;
				}// BackGradientType
				if(propertyId == -1488) {
				// GradientType enum under id -1488, which also serves BackGradientType on most
				// annotation types, Legend, Title, ChartArea and StripLine.
				if(setValue) {((Chart)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((Chart)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				// The gradient end color is decoded independently of BackGradientType. Nothing in
				// this method links or orders the two writes; each call sets one property.
				if(setValue) {((Chart)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BackGradientEndColor;
				}// BorderLineColor
				if(propertyId == -15368) {
				// The chart uses BorderLineColor under its own id. Most other types keep their
				// border color as BorderColor under id -9302.
				if(setValue) {((Chart)obj).BorderLineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Chart)obj).BorderLineColor, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BorderLineColor;
				}// BorderLineWidth
				if(propertyId == 383) {
				// The (int) unboxing needs a boxed Int32 exactly. A boxed short or long from the
				// decoder throws InvalidCastException even when the number would fit, and no range
				// check is made here.
				if(setValue) {((Chart)obj).BorderLineWidth = (int)SerializerBase.ReadConvertValue(((Chart)obj).BorderLineWidth, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BorderLineWidth;
				}// BorderLineStyle
				if(propertyId == -6034) {
				// BorderLineStyle is a ChartDashStyle. Other blocks keep dash styles under ids
				// such as -11212 (BorderStyle), 31758 (LineStyle) and -23568 (CalloutLineStyle).
				if(setValue) {((Chart)obj).BorderLineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Chart)obj).BorderLineStyle, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BorderLineStyle;
				}// BorderSkin
				if(propertyId == 12554) {
				// On a Chart, id 12554 maps to the BorderSkinAttributes member. On
				// Border3DAnnotation and ToolbarAttributes the same id maps to a member named
				// BorderSkin, and all three cast to BorderSkinAttributes.
				if(setValue) {((Chart)obj).BorderSkinAttributes = (BorderSkinAttributes)SerializerBase.ReadConvertValue(((Chart)obj).BorderSkinAttributes, propertyValue, binaryReader); return null;}
				// A read returns the border skin object, whose own ids (PageColor, SkinStyle and
				// the Frame members) are handled in the BorderSkinAttributes block.
				return ((Chart)obj).BorderSkinAttributes;
				}// BuildNumber
				if(propertyId == 4006) {
				// BuildNumber is written like any other string member. This method does not
				// compare the decoded value with anything.
				if(setValue) {((Chart)obj).BuildNumber = (string)SerializerBase.ReadConvertValue(((Chart)obj).BuildNumber, propertyValue, binaryReader); return null;}
				return ((Chart)obj).BuildNumber;
				}// UI
				if(propertyId == 29629) {
				// The current ChartUI object is passed in as the template, and the object returned
				// by the decoder is cast to ChartUI and assigned back to UI.
				if(setValue) {((Chart)obj).UI = (ChartUI)SerializerBase.ReadConvertValue(((Chart)obj).UI, propertyValue, binaryReader); return null;}
				// A read returns the ChartUI object. Passing that object back in as obj reaches
				// the ids of the ChartUI block further down.
				return ((Chart)obj).UI;
				}
				// NamedImage
						}
						// This test runs for every object, even a Chart whose id matched nothing
						// above, because the type blocks are separate if statements rather than an
						// else-if chain. An object that fails this test goes straight on to the
						// Series test.
						if(obj is NamedImage)
			{
				// Name
				if(propertyId == 21674) {
				// Id 21674 is the Name id throughout this method: NamedImage, Series, Legend,
				// LegendCellColumn, LegendItem, LegendCell, Title, Annotation and ChartArea. Each
				// casts it to string.
				if(setValue) {((NamedImage)obj).Name = (string)SerializerBase.ReadConvertValue(((NamedImage)obj).Name, propertyValue, binaryReader); return null;}
				return ((NamedImage)obj).Name;
				}// Image
				if(propertyId == -24468) {
				// Instead of the current Image, a freshly created 1x1 Bitmap is handed to
				// ReadConvertValue as the first argument, and the result is cast to
				// System.Drawing.Image and stored. The using statement disposes that template
				// bitmap as soon as the call has returned. Unlike the string Image members of
				// LegendItem, LegendCell, ImageAnnotation, CustomLabel and Command, which share id
				// -24468, this one holds an actual image object.
				if(setValue) {using(System.Drawing.Image bmp=new System.Drawing.Bitmap(1,1)) {((NamedImage)obj).Image = (System.Drawing.Image)SerializerBase.ReadConvertValue(bmp, propertyValue, binaryReader);} return null;}
				// A read returns the stored Image object typed as object. The getter, not this
				// method, decides what is returned when no image is set.
				return ((NamedImage)obj).Image;
				}
				// Series
						}
						// Series ids are checked only after the Chart and NamedImage tests. A
						// Series write whose id is not listed here continues to every later block
						// before reaching the final throw.
						if(obj is Series)
			{
				// Name
				if(propertyId == 21674) {
				if(setValue) {((Series)obj).Name = (string)SerializerBase.ReadConvertValue(((Series)obj).Name, propertyValue, binaryReader); return null;}
				return ((Series)obj).Name;
				}// ValueMemberX
				if(propertyId == -7778) {
				// Both ValueMemberX and ValueMembersY are single strings, cast by reference, so
				// either one can be set to null by a null decoder result.
				if(setValue) {((Series)obj).ValueMemberX = (string)SerializerBase.ReadConvertValue(((Series)obj).ValueMemberX, propertyValue, binaryReader); return null;}
				return ((Series)obj).ValueMemberX;
				}// ValueMembersY
				if(propertyId == 5006) {
				if(setValue) {((Series)obj).ValueMembersY = (string)SerializerBase.ReadConvertValue(((Series)obj).ValueMembersY, propertyValue, binaryReader); return null;}
				return ((Series)obj).ValueMembersY;
				}// Legend
				if(propertyId == -30864) {
				// The Series refers to its legend through a string property. The Legend type
				// itself has its own block further down.
				if(setValue) {((Series)obj).Legend = (string)SerializerBase.ReadConvertValue(((Series)obj).Legend, propertyValue, binaryReader); return null;}
				return ((Series)obj).Legend;
				}// XValueType
				if(propertyId == 21346) {
				// XValueType and YValueType share the ChartValueTypes enum but have distinct ids,
				// 21346 and -28093, so each axis is written separately.
				if(setValue) {((Series)obj).XValueType = (ChartValueTypes)SerializerBase.ReadConvertValue(((Series)obj).XValueType, propertyValue, binaryReader); return null;}
				return ((Series)obj).XValueType;
				}// XValueIndexed
				if(propertyId == 18403) {
				// Boolean write; a null result throws on the unboxing before XValueIndexed
				// changes.
				if(setValue) {((Series)obj).XValueIndexed = (bool)SerializerBase.ReadConvertValue(((Series)obj).XValueIndexed, propertyValue, binaryReader); return null;}
				return ((Series)obj).XValueIndexed;
				}// YValueType
				if(propertyId == -28093) {
				if(setValue) {((Series)obj).YValueType = (ChartValueTypes)SerializerBase.ReadConvertValue(((Series)obj).YValueType, propertyValue, binaryReader); return null;}
				return ((Series)obj).YValueType;
				}// YValuesPerPoint
				if(propertyId == -3059) {
				// No range check is made here on YValuesPerPoint. Whatever int the decoder
				// returns, including zero or a negative value, is passed to the setter.
				if(setValue) {((Series)obj).YValuesPerPoint = (int)SerializerBase.ReadConvertValue(((Series)obj).YValuesPerPoint, propertyValue, binaryReader); return null;}
				return ((Series)obj).YValuesPerPoint;
				}// Points
				if(propertyId == -11322) {
				// Points is served only on reads. A write with id -11322 falls through and throws
				// unless a later block matching this object takes the id.
				if(!setValue) {return ((Series)obj).Points;} //  Read only member
				}// EmptyPointStyle
				if(propertyId == 22601) {
				// The current EmptyPointStyle object is the template for the decoder. The value
				// that comes back is cast to DataPointAttributes, whose own ids are handled in the
				// DataPointAttributes block.
				if(setValue) {((Series)obj).EmptyPointStyle = (DataPointAttributes)SerializerBase.ReadConvertValue(((Series)obj).EmptyPointStyle, propertyValue, binaryReader); return null;}
				return ((Series)obj).EmptyPointStyle;
				}// Palette
				if(propertyId == 18054) {
				// Same id 18054 and the same ChartColorPalette cast as the chart-level Palette in
				// the Chart block.
				if(setValue) {((Series)obj).Palette = (ChartColorPalette)SerializerBase.ReadConvertValue(((Series)obj).Palette, propertyValue, binaryReader); return null;}
				return ((Series)obj).Palette;
				}// MarkerStep
				if(propertyId == -26519) {
				// MarkerStep goes straight to the setter as an int; this method applies no lower
				// or upper limit.
				if(setValue) {((Series)obj).MarkerStep = (int)SerializerBase.ReadConvertValue(((Series)obj).MarkerStep, propertyValue, binaryReader); return null;}
				return ((Series)obj).MarkerStep;
				}// ShadowOffset
				if(propertyId == -9786) {
				// Id -9786 is ShadowOffset on Series, Legend, LegendItem, Title, Annotation,
				// AnnotationGroup, ChartArea and ToolbarAttributes, cast to int in every one of
				// them.
				if(setValue) {((Series)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((Series)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((Series)obj).ShadowOffset;
				}// ShadowColor
				if(propertyId == 29428) {
				// ShadowColor, id 29428, pairs with ShadowOffset in the same set of types and is
				// always decoded as a boxed Color.
				if(setValue) {((Series)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Series)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((Series)obj).ShadowColor;
				}// FinancialMarkers
				if(propertyId == 15069) {
				// FinancialMarkers is read-only here. Ids asked of an individual marker are
				// handled in the FinancialMarker block.
				if(!setValue) {return ((Series)obj).FinancialMarkers;} //  Read only member
				}// XAxisType
				if(propertyId == 1784) {
				// AxisType enum; the Cursor block uses the same enum for its AxisType under a
				// different id, -27346.
				if(setValue) {((Series)obj).XAxisType = (AxisType)SerializerBase.ReadConvertValue(((Series)obj).XAxisType, propertyValue, binaryReader); return null;}
				return ((Series)obj).XAxisType;
				}// YAxisType
				if(propertyId == -2183) {
				if(setValue) {((Series)obj).YAxisType = (AxisType)SerializerBase.ReadConvertValue(((Series)obj).YAxisType, propertyValue, binaryReader); return null;}
				return ((Series)obj).YAxisType;
				}// Enabled
				if(propertyId == 23374) {
				// Id 23374 is the Enabled id across this method. Most blocks unbox it to bool, but
				// AxisScale casts it to AxisEnabled, so the boxed type the decoder must return
				// depends on the block that matches.
				if(setValue) {((Series)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((Series)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((Series)obj).Enabled;
				}// ChartType
				if(propertyId == 28227) {
				// ChartType is a string on Series, not an enum, so any name the decoder returns is
				// assigned without being checked against a list here.
				if(setValue) {((Series)obj).ChartType = (string)SerializerBase.ReadConvertValue(((Series)obj).ChartType, propertyValue, binaryReader); return null;}
				return ((Series)obj).ChartType;
				}// ChartArea
				if(propertyId == -28848) {
				// The Series names its chart area with a string. A ChartArea object is handled by
				// the ChartArea block below.
				if(setValue) {((Series)obj).ChartArea = (string)SerializerBase.ReadConvertValue(((Series)obj).ChartArea, propertyValue, binaryReader); return null;}
				return ((Series)obj).ChartArea;
				}// AxisLabel
				if(propertyId == -25710) {
				// Id -25710 is AxisLabel on both Series and DataPointAttributes, cast to string in
				// both blocks.
				if(setValue) {((Series)obj).AxisLabel = (string)SerializerBase.ReadConvertValue(((Series)obj).AxisLabel, propertyValue, binaryReader); return null;}
				return ((Series)obj).AxisLabel;
				}// SmartLabels
				if(propertyId == -25377) {
				// For a Series, id -25377 yields a SmartLabelsStyle. The Annotation block maps the
				// same id to an AnnotationSmartLabelsStyle, so the decoder has to return the type
				// the matched block expects.
				if(setValue) {((Series)obj).SmartLabels = (SmartLabelsStyle)SerializerBase.ReadConvertValue(((Series)obj).SmartLabels, propertyValue, binaryReader); return null;}
				return ((Series)obj).SmartLabels;
				}
				// DataPoint
						}
						// This block comes before DataPointAttributes. For an object that also
						// passes the DataPointAttributes test, only XValue, YValues and Empty stop
						// here, and every other id continues to that block.
						if(obj is DataPoint)
			{
				// XValue
				if(propertyId == -2014) {
				// The (double) cast unboxes. A boxed float or int from the decoder throws
				// InvalidCastException even though the number itself would convert.
				if(setValue) {((DataPoint)obj).XValue = (double)SerializerBase.ReadConvertValue(((DataPoint)obj).XValue, propertyValue, binaryReader); return null;}
				// Reads return the X value boxed as a double.
				return ((DataPoint)obj).XValue;
				}// YValues
				if(propertyId == 26130) {
				// YValues is an array of doubles, cast by reference. A null result is stored as
				// null, and this method does not compare the array length with the Series'
				// YValuesPerPoint.
				if(setValue) {((DataPoint)obj).YValues = (double[])SerializerBase.ReadConvertValue(((DataPoint)obj).YValues, propertyValue, binaryReader); return null;}
				return ((DataPoint)obj).YValues;
				}// Empty
				if(propertyId == -6054) {
				// Boolean Empty flag, decoded and unboxed like the other bool members.
				if(setValue) {((DataPoint)obj).Empty = (bool)SerializerBase.ReadConvertValue(((DataPoint)obj).Empty, propertyValue, binaryReader); return null;}
				return ((DataPoint)obj).Empty;
				}
				// DataPointAttributes
						}
						// This block serves Series.EmptyPointStyle objects and any object that
						// passes this test. Most appearance ids here (colors, borders, markers,
						// fonts, tooltips) reuse the same ids as same-named members of other
						// types.
						if(obj is DataPointAttributes)
			{
				// Label
				if(propertyId == -339) {
				// Label is a string; like every string member in this method, a null result passes
				// the cast and clears the value.
				if(setValue) {((DataPointAttributes)obj).Label = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).Label, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).Label;
				}// AxisLabel
				if(propertyId == -25710) {
				// Same id -25710 as Series.AxisLabel.
				if(setValue) {((DataPointAttributes)obj).AxisLabel = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).AxisLabel, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).AxisLabel;
				}// LabelFormat
				if(propertyId == -24298) {
				// LabelFormat is stored as given; this method does not parse or validate the
				// format string.
				if(setValue) {((DataPointAttributes)obj).LabelFormat = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LabelFormat, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LabelFormat;
				}// ShowLabelAsValue
				if(propertyId == 26265) {
				// Boolean flag under id 26265, which no other block uses.
				if(setValue) {((DataPointAttributes)obj).ShowLabelAsValue = (bool)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).ShowLabelAsValue, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).ShowLabelAsValue;
				}// Color
				if(propertyId == -4670) {
				// Id -4670 is Color on DataPointAttributes, LegendItem and Title, decoded as
				// System.Drawing.Color in each.
				if(setValue) {((DataPointAttributes)obj).Color = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).Color, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).Color;
				}// BorderColor
				if(propertyId == -9302) {
				// Id -9302 is BorderColor on DataPointAttributes, Legend, LegendItem, Title,
				// ChartArea, StripLine and ToolbarAttributes.
				if(setValue) {((DataPointAttributes)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BorderColor;
				}// BorderStyle
				if(propertyId == -11212) {
				// Id -11212 is BorderStyle with a ChartDashStyle cast wherever it appears in this
				// method.
				if(setValue) {((DataPointAttributes)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BorderStyle;
				}// BorderWidth
				if(propertyId == -21947) {
				// BorderWidth under id -21947 is unboxed to int in every block that lists it. No
				// check for zero or negative widths is made here.
				if(setValue) {((DataPointAttributes)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BorderWidth;
				}// BackImage
				if(propertyId == -18821) {
				// Same -18821 BackImage id and string cast as on the chart.
				if(setValue) {((DataPointAttributes)obj).BackImage = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackImage, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackImage;
				}// BackImageMode
				if(propertyId == 9060) {
				// Id 9060 with the ChartImageWrapMode cast, shared with the Chart, Legend, Title,
				// ChartArea and StripLine blocks.
				if(setValue) {((DataPointAttributes)obj).BackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackImageMode, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackImageMode;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				if(setValue) {((DataPointAttributes)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackImageTranspColor;
				}// BackImageAlign
				if(propertyId == 3008) {
				if(setValue) {((DataPointAttributes)obj).BackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackImageAlign, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackImageAlign;
				}// BackGradientType
				if(propertyId == -1488) {
				// Same GradientType id -1488 used throughout; on its own it does not change
				// BackGradientEndColor.
				if(setValue) {((DataPointAttributes)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((DataPointAttributes)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackGradientEndColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((DataPointAttributes)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).BackHatchStyle;
				}// Font
				if(propertyId == 11358) {
				// Id 11358 is Font on DataPointAttributes, FinancialMarker, Legend,
				// LegendCellColumn, LegendCell, Title and Label, cast by reference to
				// System.Drawing.Font.
				if(setValue) {((DataPointAttributes)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).Font, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).Font;
				}// FontColor
				if(propertyId == -10723) {
				// Id -10723 is FontColor on DataPointAttributes, Legend and Label.
				if(setValue) {((DataPointAttributes)obj).FontColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).FontColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).FontColor;
				}// FontAngle
				if(propertyId == -6039) {
				// FontAngle is an int; any value the decoder returns goes to the setter without
				// range limiting in this method. The Label block reuses id -6039.
				if(setValue) {((DataPointAttributes)obj).FontAngle = (int)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).FontAngle, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).FontAngle;
				}// MarkerStyle
				if(propertyId == -2746) {
				// Id -2746 is MarkerStyle in both DataPointAttributes and LegendItem, with the
				// same enum cast.
				if(setValue) {((DataPointAttributes)obj).MarkerStyle = (MarkerStyle)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerStyle, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerStyle;
				}// MarkerSize
				if(propertyId == -202) {
				// MarkerSize under id -202, int, shared with LegendItem.
				if(setValue) {((DataPointAttributes)obj).MarkerSize = (int)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerSize, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerSize;
				}// MarkerImage
				if(propertyId == -7178) {
				// MarkerImage is a string here and in LegendItem.
				if(setValue) {((DataPointAttributes)obj).MarkerImage = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerImage, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerImage;
				}// MarkerImageTranspColor
				if(propertyId == -31005) {
				if(setValue) {((DataPointAttributes)obj).MarkerImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerImageTranspColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerImageTranspColor;
				}// MarkerColor
				if(propertyId == -16176) {
				// The marker colors (-16176 fill, 17848 border) and -7345 border width appear in
				// DataPointAttributes and LegendItem with identical casts.
				if(setValue) {((DataPointAttributes)obj).MarkerColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerColor;
				}// MarkerBorderColor
				if(propertyId == 17848) {
				if(setValue) {((DataPointAttributes)obj).MarkerBorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerBorderColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerBorderColor;
				}// MarkerBorderWidth
				if(propertyId == -7345) {
				if(setValue) {((DataPointAttributes)obj).MarkerBorderWidth = (int)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).MarkerBorderWidth, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).MarkerBorderWidth;
				}// CustomAttributes
				if(propertyId == 18073) {
				// CustomAttributes is one string. This method does not split or interpret its
				// contents.
				if(setValue) {((DataPointAttributes)obj).CustomAttributes = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).CustomAttributes, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).CustomAttributes;
				}// ToolTip
				if(propertyId == -8514) {
				// Id -8514 is ToolTip on DataPointAttributes, LegendCellColumn, LegendItem,
				// LegendCell, Title, Annotation, Axis, StripLine and CustomLabel, each a string.
				if(setValue) {((DataPointAttributes)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).ToolTip;
				}// ShowInLegend
				if(propertyId == 24792) {
				// Boolean under id 24792, which appears only in this block.
				if(setValue) {((DataPointAttributes)obj).ShowInLegend = (bool)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).ShowInLegend, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).ShowInLegend;
				}// LegendText
				if(propertyId == 16973) {
				// LegendText and LegendToolTip are independent strings with their own ids.
				if(setValue) {((DataPointAttributes)obj).LegendText = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LegendText, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LegendText;
				}// LegendToolTip
				if(propertyId == -16309) {
				if(setValue) {((DataPointAttributes)obj).LegendToolTip = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LegendToolTip, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LegendToolTip;
				}// LabelBackColor
				if(propertyId == -19279) {
				// The label colors, border style and border width (-19279, -2030, 28312, 13353)
				// appear only in this block, so they resolve only for objects that reach it.
				if(setValue) {((DataPointAttributes)obj).LabelBackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LabelBackColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LabelBackColor;
				}// LabelBorderColor
				if(propertyId == -2030) {
				if(setValue) {((DataPointAttributes)obj).LabelBorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LabelBorderColor, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LabelBorderColor;
				}// LabelBorderStyle
				if(propertyId == 28312) {
				if(setValue) {((DataPointAttributes)obj).LabelBorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LabelBorderStyle, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LabelBorderStyle;
				}// LabelBorderWidth
				if(propertyId == 13353) {
				if(setValue) {((DataPointAttributes)obj).LabelBorderWidth = (int)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LabelBorderWidth, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LabelBorderWidth;
				}// LabelToolTip
				if(propertyId == -4562) {
				// The last DataPointAttributes id. If an object matches no id in this block, it
				// continues to the FinancialMarker test and the blocks after it.
				if(setValue) {((DataPointAttributes)obj).LabelToolTip = (string)SerializerBase.ReadConvertValue(((DataPointAttributes)obj).LabelToolTip, propertyValue, binaryReader); return null;}
				return ((DataPointAttributes)obj).LabelToolTip;
				}
				// FinancialMarker
						}
						// The object reaching this block can come from a read of
						// Series.FinancialMarkers, but this method only requires that obj passes
						// the is test.
						if(obj is FinancialMarker)
			{
				// MarkerType
				if(propertyId == 11059) {
				// FinancialMarkerType enum, unboxed from the decoder's result.
				if(setValue) {((FinancialMarker)obj).MarkerType = (FinancialMarkerType)SerializerBase.ReadConvertValue(((FinancialMarker)obj).MarkerType, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).MarkerType;
				}// FirstPointIndex
				if(propertyId == -29557) {
				// The point and Y indexes are plain ints. This method does not check them against
				// the number of points or Y values.
				if(setValue) {((FinancialMarker)obj).FirstPointIndex = (int)SerializerBase.ReadConvertValue(((FinancialMarker)obj).FirstPointIndex, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).FirstPointIndex;
				}// SecondPointIndex
				if(propertyId == 3303) {
				if(setValue) {((FinancialMarker)obj).SecondPointIndex = (int)SerializerBase.ReadConvertValue(((FinancialMarker)obj).SecondPointIndex, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).SecondPointIndex;
				}// FirstYIndex
				if(propertyId == -32178) {
				// FirstYIndex and SecondYIndex, ids -32178 and 29994, are decoded separately, so a
				// partly applied sequence of writes can leave them in any combination.
				if(setValue) {((FinancialMarker)obj).FirstYIndex = (int)SerializerBase.ReadConvertValue(((FinancialMarker)obj).FirstYIndex, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).FirstYIndex;
				}// SecondYIndex
				if(propertyId == 29994) {
				if(setValue) {((FinancialMarker)obj).SecondYIndex = (int)SerializerBase.ReadConvertValue(((FinancialMarker)obj).SecondYIndex, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).SecondYIndex;
				}// LineColor
				if(propertyId == -6776) {
				// Id -6776 is LineColor on FinancialMarker, Annotation and several annotation
				// types, Cursor, Axis, Grid, AxisScaleBreakStyle and AxisScrollBar.
				if(setValue) {((FinancialMarker)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((FinancialMarker)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).LineColor;
				}// TextColor
				if(propertyId == 6871) {
				// Id 6871 is TextColor on FinancialMarker, LegendCellColumn, LegendCell, the
				// annotation types and CustomLabel.
				if(setValue) {((FinancialMarker)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((FinancialMarker)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).TextColor;
				}// Font
				if(propertyId == 11358) {
				// Same id 11358 Font cast as elsewhere.
				if(setValue) {((FinancialMarker)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((FinancialMarker)obj).Font, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).Font;
				}// LineWidth
				if(propertyId == -32097) {
				// Id -32097 is LineWidth, unboxed to int in every block where it appears.
				if(setValue) {((FinancialMarker)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((FinancialMarker)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				// Id 31758 is LineStyle, cast to ChartDashStyle in every block where it appears.
				if(setValue) {((FinancialMarker)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((FinancialMarker)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((FinancialMarker)obj).LineStyle;
				}// SmartLabelsStyle
						}
						// Reached for Series.SmartLabels objects. The annotation variant,
						// AnnotationSmartLabelsStyle, has its own block with a subset of these
						// ids.
						if(obj is SmartLabelsStyle)
			{
				// Enabled
				if(propertyId == 23374) {
				// Enabled under the shared id 23374, unboxed to bool for this type.
				if(setValue) {((SmartLabelsStyle)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).Enabled;
				}// MarkerOverlapping
				if(propertyId == -13338) {
				// Booleans -13338 and -17725 appear only in this block.
				if(setValue) {((SmartLabelsStyle)obj).MarkerOverlapping = (bool)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).MarkerOverlapping, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).MarkerOverlapping;
				}// HideOverlapped
				if(propertyId == -17725) {
				if(setValue) {((SmartLabelsStyle)obj).HideOverlapped = (bool)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).HideOverlapped, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).HideOverlapped;
				}// MovingDirection
				if(propertyId == 17042) {
				// MovingDirection is decoded as a LabelAlignment enum value.
				if(setValue) {((SmartLabelsStyle)obj).MovingDirection = (LabelAlignment)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).MovingDirection, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).MovingDirection;
				}// MinMovingDistance
				if(propertyId == 12090) {
				// The minimum and maximum moving distances are doubles written independently, so
				// this method does not enforce that the minimum stays at or below the maximum.
				if(setValue) {((SmartLabelsStyle)obj).MinMovingDistance = (double)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).MinMovingDistance, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).MinMovingDistance;
				}// MaxMovingDistance
				if(propertyId == -13528) {
				if(setValue) {((SmartLabelsStyle)obj).MaxMovingDistance = (double)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).MaxMovingDistance, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).MaxMovingDistance;
				}// AllowOutsidePlotArea
				if(propertyId == -4063) {
				// LabelOutsidePlotAreaStyle enum under id -4063, which only this block lists.
				if(setValue) {((SmartLabelsStyle)obj).AllowOutsidePlotArea = (LabelOutsidePlotAreaStyle)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).AllowOutsidePlotArea, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).AllowOutsidePlotArea;
				}// CalloutStyle
				if(propertyId == -12362) {
				// Here id -12362 unboxes to LabelCalloutStyle, as in AnnotationSmartLabelsStyle.
				// The CalloutAnnotation block maps the same id to a different enum, CalloutStyle.
				if(setValue) {((SmartLabelsStyle)obj).CalloutStyle = (LabelCalloutStyle)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).CalloutStyle, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).CalloutStyle;
				}// CalloutLineColor
				if(propertyId == 32634) {
				// The callout line members (32634 color, -23568 style, 29631 back color, -17151
				// width, 20372 anchor cap) use the same ids and casts in
				// AnnotationSmartLabelsStyle.
				if(setValue) {((SmartLabelsStyle)obj).CalloutLineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).CalloutLineColor, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).CalloutLineColor;
				}// CalloutLineStyle
				if(propertyId == -23568) {
				if(setValue) {((SmartLabelsStyle)obj).CalloutLineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).CalloutLineStyle, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).CalloutLineStyle;
				}// CalloutBackColor
				if(propertyId == 29631) {
				if(setValue) {((SmartLabelsStyle)obj).CalloutBackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).CalloutBackColor, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).CalloutBackColor;
				}// CalloutLineWidth
				if(propertyId == -17151) {
				if(setValue) {((SmartLabelsStyle)obj).CalloutLineWidth = (int)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).CalloutLineWidth, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).CalloutLineWidth;
				}// CalloutLineAnchorCap
				if(propertyId == 20372) {
				// LineAnchorCap enum. CalloutAnnotation keeps its own cap under a different id,
				// -7614.
				if(setValue) {((SmartLabelsStyle)obj).CalloutLineAnchorCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((SmartLabelsStyle)obj).CalloutLineAnchorCap, propertyValue, binaryReader); return null;}
				return ((SmartLabelsStyle)obj).CalloutLineAnchorCap;
				}
				// Legend
						}
						// The Legend block lists the most ids of any single block here. Position,
						// CellColumns and CustomItems lead to objects with their own blocks
						// further down.
						if(obj is Legend)
			{
				// Name
				if(propertyId == 21674) {
				// Name as a string under the shared id 21674.
				if(setValue) {((Legend)obj).Name = (string)SerializerBase.ReadConvertValue(((Legend)obj).Name, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Name;
				}// DockToChartArea
				if(propertyId == 28132) {
				// Id 28132 is DockToChartArea and -6201 is DockInsideChartArea on both Legend and
				// Title, with the same string and bool casts.
				if(setValue) {((Legend)obj).DockToChartArea = (string)SerializerBase.ReadConvertValue(((Legend)obj).DockToChartArea, propertyValue, binaryReader); return null;}
				return ((Legend)obj).DockToChartArea;
				}// DockInsideChartArea
				if(propertyId == -6201) {
				if(setValue) {((Legend)obj).DockInsideChartArea = (bool)SerializerBase.ReadConvertValue(((Legend)obj).DockInsideChartArea, propertyValue, binaryReader); return null;}
				return ((Legend)obj).DockInsideChartArea;
				}// Position
				if(propertyId == -15060) {
				// Position is decoded as an ElementPosition object, and its X, Y, Width, Height
				// and Auto members are handled by the ElementPosition block. Id -15060 is also
				// Position on Title, ChartArea and ToolbarAttributes, but a double on Cursor and
				// AxisDataView.
				if(setValue) {((Legend)obj).Position = (ElementPosition)SerializerBase.ReadConvertValue(((Legend)obj).Position, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Position;
				}// EquallySpacedItems
				if(propertyId == -12706) {
				// Boolean layout flag under id -12706.
				if(setValue) {((Legend)obj).EquallySpacedItems = (bool)SerializerBase.ReadConvertValue(((Legend)obj).EquallySpacedItems, propertyValue, binaryReader); return null;}
				return ((Legend)obj).EquallySpacedItems;
				}// Enabled
				if(propertyId == 23374) {
				if(setValue) {((Legend)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((Legend)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Enabled;
				}// AutoFitText
				if(propertyId == 12898) {
				// AutoFitText and AutoFitMinFontSize are written independently; the int minimum
				// size is not checked against the current font here.
				if(setValue) {((Legend)obj).AutoFitText = (bool)SerializerBase.ReadConvertValue(((Legend)obj).AutoFitText, propertyValue, binaryReader); return null;}
				return ((Legend)obj).AutoFitText;
				}// LegendStyle
				if(propertyId == 4617) {
				// LegendStyle enum under id 4617.
				if(setValue) {((Legend)obj).LegendStyle = (LegendStyle)SerializerBase.ReadConvertValue(((Legend)obj).LegendStyle, propertyValue, binaryReader); return null;}
				return ((Legend)obj).LegendStyle;
				}// AutoFitMinFontSize
				if(propertyId == -6255) {
				if(setValue) {((Legend)obj).AutoFitMinFontSize = (int)SerializerBase.ReadConvertValue(((Legend)obj).AutoFitMinFontSize, propertyValue, binaryReader); return null;}
				return ((Legend)obj).AutoFitMinFontSize;
				}// MaxAutoSize
				if(propertyId == 10289) {
				// MaxAutoSize is a float. The unboxing cast needs a boxed Single, so a boxed
				// double from the decoder would throw InvalidCastException.
				if(setValue) {((Legend)obj).MaxAutoSize = (float)SerializerBase.ReadConvertValue(((Legend)obj).MaxAutoSize, propertyValue, binaryReader); return null;}
				return ((Legend)obj).MaxAutoSize;
				}// CellColumns
				if(propertyId == 22748) {
				// CellColumns is read-only. Its members are LegendCellColumn objects, handled by
				// the LegendCellColumn block.
				if(!setValue) {return ((Legend)obj).CellColumns;} //  Read only member
				}// TableStyle
				if(propertyId == -7936) {
				// LegendTableStyle enum under id -7936.
				if(setValue) {((Legend)obj).TableStyle = (LegendTableStyle)SerializerBase.ReadConvertValue(((Legend)obj).TableStyle, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TableStyle;
				}// HeaderSeparator
				if(propertyId == 1125) {
				// The three separator kinds (HeaderSeparator 1125, ItemColumnSeparator 19521,
				// TitleSeparator 15572) all cast to LegendSeparatorType, and each has its own
				// color id.
				if(setValue) {((Legend)obj).HeaderSeparator = (LegendSeparatorType)SerializerBase.ReadConvertValue(((Legend)obj).HeaderSeparator, propertyValue, binaryReader); return null;}
				return ((Legend)obj).HeaderSeparator;
				}// HeaderSeparatorColor
				if(propertyId == 25954) {
				if(setValue) {((Legend)obj).HeaderSeparatorColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).HeaderSeparatorColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).HeaderSeparatorColor;
				}// ItemColumnSeparator
				if(propertyId == 19521) {
				if(setValue) {((Legend)obj).ItemColumnSeparator = (LegendSeparatorType)SerializerBase.ReadConvertValue(((Legend)obj).ItemColumnSeparator, propertyValue, binaryReader); return null;}
				return ((Legend)obj).ItemColumnSeparator;
				}// ItemColumnSeparatorColor
				if(propertyId == 12054) {
				if(setValue) {((Legend)obj).ItemColumnSeparatorColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).ItemColumnSeparatorColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).ItemColumnSeparatorColor;
				}// ItemColumnSpacing
				if(propertyId == -13111) {
				// ItemColumnSpacing is an int with no range check in this method.
				if(setValue) {((Legend)obj).ItemColumnSpacing = (int)SerializerBase.ReadConvertValue(((Legend)obj).ItemColumnSpacing, propertyValue, binaryReader); return null;}
				return ((Legend)obj).ItemColumnSpacing;
				}// BackColor
				if(propertyId == 10821) {
				// Same BackColor id 10821 and Color cast as the chart.
				if(setValue) {((Legend)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackColor;
				}// BorderColor
				if(propertyId == -9302) {
				if(setValue) {((Legend)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BorderColor;
				}// BorderStyle
				if(propertyId == -11212) {
				if(setValue) {((Legend)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Legend)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BorderStyle;
				}// BorderWidth
				if(propertyId == -21947) {
				if(setValue) {((Legend)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((Legend)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BorderWidth;
				}// BackImage
				if(propertyId == -18821) {
				if(setValue) {((Legend)obj).BackImage = (string)SerializerBase.ReadConvertValue(((Legend)obj).BackImage, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackImage;
				}// BackImageMode
				if(propertyId == 9060) {
				if(setValue) {((Legend)obj).BackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((Legend)obj).BackImageMode, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackImageMode;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				if(setValue) {((Legend)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackImageTranspColor;
				}// BackImageAlign
				if(propertyId == 3008) {
				if(setValue) {((Legend)obj).BackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((Legend)obj).BackImageAlign, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackImageAlign;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((Legend)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((Legend)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((Legend)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackGradientEndColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((Legend)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((Legend)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((Legend)obj).BackHatchStyle;
				}// Font
				if(propertyId == 11358) {
				// Same Font id 11358 shared with the other text-bearing types.
				if(setValue) {((Legend)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Legend)obj).Font, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Font;
				}// FontColor
				if(propertyId == -10723) {
				if(setValue) {((Legend)obj).FontColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).FontColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).FontColor;
				}// Alignment
				if(propertyId == 30668) {
				// For Legend, id 30668 unboxes to System.Drawing.StringAlignment. Most other
				// blocks cast the same id to System.Drawing.ContentAlignment, so the boxed type
				// the decoder returns must suit the block that matched.
				if(setValue) {((Legend)obj).Alignment = (System.Drawing.StringAlignment)SerializerBase.ReadConvertValue(((Legend)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Alignment;
				}// Docking
				if(propertyId == 18484) {
				// LegendDocking enum. Title and ToolbarAttributes reuse id 18484 with their own
				// Docking and ToolbarDocking enums.
				if(setValue) {((Legend)obj).Docking = (LegendDocking)SerializerBase.ReadConvertValue(((Legend)obj).Docking, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Docking;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((Legend)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((Legend)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((Legend)obj).ShadowOffset;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((Legend)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).ShadowColor;
				}// CustomItems
				if(propertyId == 12582) {
				// CustomItems is read-only. Its elements are handled in the LegendItem block.
				if(!setValue) {return ((Legend)obj).CustomItems;} //  Read only member
				}// TextWrapThreshold
				if(propertyId == 1949) {
				if(setValue) {((Legend)obj).TextWrapThreshold = (int)SerializerBase.ReadConvertValue(((Legend)obj).TextWrapThreshold, propertyValue, binaryReader); return null;}
				// TextWrapThreshold is an int passed to the setter unchecked.
				return ((Legend)obj).TextWrapThreshold;
				}// Reversed
				if(propertyId == 3697) {
				if(setValue) {((Legend)obj).Reversed = (AutoBool)SerializerBase.ReadConvertValue(((Legend)obj).Reversed, propertyValue, binaryReader); return null;}
				// Reversed is an AutoBool, not a bool, so the unboxing needs a boxed AutoBool
				// value.
				return ((Legend)obj).Reversed;
				}// InterlacedRows
				if(propertyId == 10035) {
				if(setValue) {((Legend)obj).InterlacedRows = (bool)SerializerBase.ReadConvertValue(((Legend)obj).InterlacedRows, propertyValue, binaryReader); return null;}
				// InterlacedRows (10035) and InterlacedRowsColor (-30320) are decoded
				// independently.
				return ((Legend)obj).InterlacedRows;
				}// InterlacedRowsColor
				if(propertyId == -30320) {
				if(setValue) {((Legend)obj).InterlacedRowsColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).InterlacedRowsColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).InterlacedRowsColor;
				}// Title
				if(propertyId == -1905) {
				// Same Title id -1905 and string cast as the chart title.
				if(setValue) {((Legend)obj).Title = (string)SerializerBase.ReadConvertValue(((Legend)obj).Title, propertyValue, binaryReader); return null;}
				return ((Legend)obj).Title;
				}// TitleColor
				if(propertyId == 332) {
				// Id 332 is TitleColor on Legend, Axis and StripLine.
				if(setValue) {((Legend)obj).TitleColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).TitleColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TitleColor;
				}// TitleBackColor
				if(propertyId == -561) {
				if(setValue) {((Legend)obj).TitleBackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).TitleBackColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TitleBackColor;
				}// TitleFont
				if(propertyId == -12312) {
				if(setValue) {((Legend)obj).TitleFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Legend)obj).TitleFont, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TitleFont;
				}// TitleAlignment
				if(propertyId == 19286) {
				// Id 19286 is TitleAlignment with a System.Drawing.StringAlignment cast on Legend,
				// Axis and StripLine.
				if(setValue) {((Legend)obj).TitleAlignment = (System.Drawing.StringAlignment)SerializerBase.ReadConvertValue(((Legend)obj).TitleAlignment, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TitleAlignment;
				}// TitleSeparator
				if(propertyId == 15572) {
				if(setValue) {((Legend)obj).TitleSeparator = (LegendSeparatorType)SerializerBase.ReadConvertValue(((Legend)obj).TitleSeparator, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TitleSeparator;
				}// TitleSeparatorColor
				if(propertyId == -31925) {
				// The last Legend id. A Legend that matches none of these ids goes on through the
				// remaining is tests before the final check.
				if(setValue) {((Legend)obj).TitleSeparatorColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Legend)obj).TitleSeparatorColor, propertyValue, binaryReader); return null;}
				return ((Legend)obj).TitleSeparatorColor;
				}
				// ElementPosition
						}
						// The Position and InnerPlotPosition members returned by the Legend,
						// Title, ChartArea and ToolbarAttributes reads are the kind of object this
						// block serves, if they pass this test.
						if(obj is ElementPosition)
			{
				// X
				if(propertyId == -18945) {
				// X, Y, Width and Height are floats. A boxed double from the decoder fails the
				// unboxing with InvalidCastException.
				if(setValue) {((ElementPosition)obj).X = (float)SerializerBase.ReadConvertValue(((ElementPosition)obj).X, propertyValue, binaryReader); return null;}
				return ((ElementPosition)obj).X;
				}// Y
				if(propertyId == -18946) {
				// Id -18946 is Y here, on Annotation and on AnnotationPathPoint, just as -18945 is
				// X in those three blocks. The cast is float here and on AnnotationPathPoint, and
				// double on Annotation.
				if(setValue) {((ElementPosition)obj).Y = (float)SerializerBase.ReadConvertValue(((ElementPosition)obj).Y, propertyValue, binaryReader); return null;}
				return ((ElementPosition)obj).Y;
				}// Width
				if(propertyId == 23757) {
				// Id 23757 is Width and 22534 is Height both here and on Annotation, as float here
				// and as double there.
				if(setValue) {((ElementPosition)obj).Width = (float)SerializerBase.ReadConvertValue(((ElementPosition)obj).Width, propertyValue, binaryReader); return null;}
				return ((ElementPosition)obj).Width;
				}// Height
				if(propertyId == 22534) {
				if(setValue) {((ElementPosition)obj).Height = (float)SerializerBase.ReadConvertValue(((ElementPosition)obj).Height, propertyValue, binaryReader); return null;}
				return ((ElementPosition)obj).Height;
				}// Auto
				if(propertyId == -18190) {
				// Auto is a separate bool. This method assigns it without touching X, Y, Width or
				// Height, so any link between them is up to the setters.
				if(setValue) {((ElementPosition)obj).Auto = (bool)SerializerBase.ReadConvertValue(((ElementPosition)obj).Auto, propertyValue, binaryReader); return null;}
				return ((ElementPosition)obj).Auto;
				}
				// LegendCellColumn
						}
						// Column objects as exposed by Legend.CellColumns. The related LegendCell
						// block shares several ids with this one.
						if(obj is LegendCellColumn)
			{
				// Name
				if(propertyId == 21674) {
				if(setValue) {((LegendCellColumn)obj).Name = (string)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).Name, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).Name;
				}// ColumnType
				if(propertyId == -13537) {
				// LegendCellColumnType enum under id -13537.
				if(setValue) {((LegendCellColumn)obj).ColumnType = (LegendCellColumnType)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).ColumnType, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).ColumnType;
				}// Text
				if(propertyId == -12192) {
				// Id -12192 is Text on LegendCellColumn, LegendCell, Title, TextAnnotation,
				// CustomLabel and Command, always a string.
				if(setValue) {((LegendCellColumn)obj).Text = (string)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).Text, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).Text;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((LegendCellColumn)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).TextColor;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((LegendCellColumn)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).BackColor;
				}// Font
				if(propertyId == 11358) {
				if(setValue) {((LegendCellColumn)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).Font, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).Font;
				}// SeriesSymbolSize
				if(propertyId == -24131) {
				// Id -24131 is SeriesSymbolSize on both LegendCellColumn and LegendCell, unboxed
				// to System.Drawing.Size.
				if(setValue) {((LegendCellColumn)obj).SeriesSymbolSize = (System.Drawing.Size)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).SeriesSymbolSize, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).SeriesSymbolSize;
				}// Alignment
				if(propertyId == 30668) {
				// Here id 30668 unboxes to ContentAlignment, not the StringAlignment used by
				// Legend.Alignment.
				if(setValue) {((LegendCellColumn)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).Alignment;
				}// Margins
				if(propertyId == -29450) {
				// Id -29450 is Margins on both LegendCellColumn and LegendCell, cast to Margins.
				if(setValue) {((LegendCellColumn)obj).Margins = (Margins)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).Margins, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).Margins;
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((LegendCellColumn)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).ToolTip;
				}// HeaderText
				if(propertyId == -24357) {
				// The header members HeaderText, HeaderColor, HeaderBackColor, HeaderFont and
				// HeaderTextAlignment have ids found only in this block.
				if(setValue) {((LegendCellColumn)obj).HeaderText = (string)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).HeaderText, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).HeaderText;
				}// HeaderColor
				if(propertyId == 2141) {
				if(setValue) {((LegendCellColumn)obj).HeaderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).HeaderColor, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).HeaderColor;
				}// HeaderBackColor
				if(propertyId == -19734) {
				if(setValue) {((LegendCellColumn)obj).HeaderBackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).HeaderBackColor, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).HeaderBackColor;
				}// HeaderFont
				if(propertyId == 26077) {
				if(setValue) {((LegendCellColumn)obj).HeaderFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).HeaderFont, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).HeaderFont;
				}// HeaderTextAlignment
				if(propertyId == 32222) {
				// HeaderTextAlignment is a StringAlignment, unlike this block's ContentAlignment
				// Alignment.
				if(setValue) {((LegendCellColumn)obj).HeaderTextAlignment = (System.Drawing.StringAlignment)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).HeaderTextAlignment, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).HeaderTextAlignment;
				}// MinimumWidth
				if(propertyId == -9235) {
				// MinimumWidth and MaximumWidth are written separately as ints, so this method
				// does not keep the minimum at or below the maximum.
				if(setValue) {((LegendCellColumn)obj).MinimumWidth = (int)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).MinimumWidth, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).MinimumWidth;
				}// MaximumWidth
				if(propertyId == -8797) {
				if(setValue) {((LegendCellColumn)obj).MaximumWidth = (int)SerializerBase.ReadConvertValue(((LegendCellColumn)obj).MaximumWidth, propertyValue, binaryReader); return null;}
				return ((LegendCellColumn)obj).MaximumWidth;
				}
				// LegendItem
						}
						// Item objects as exposed by Legend.CustomItems. The marker ids here match
						// those of DataPointAttributes.
						if(obj is LegendItem)
			{
				// Name
				if(propertyId == 21674) {
				if(setValue) {((LegendItem)obj).Name = (string)SerializerBase.ReadConvertValue(((LegendItem)obj).Name, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).Name;
				}// Color
				if(propertyId == -4670) {
				// Same Color id -4670 as on DataPointAttributes and Title.
				if(setValue) {((LegendItem)obj).Color = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).Color, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).Color;
				}// Image
				if(propertyId == -24468) {
				// Image on LegendItem is a string, unlike NamedImage.Image under the same id
				// -24468.
				if(setValue) {((LegendItem)obj).Image = (string)SerializerBase.ReadConvertValue(((LegendItem)obj).Image, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).Image;
				}// Style
				if(propertyId == 21308) {
				// Here id 21308 unboxes to LegendImageStyle. Title and TickMark cast the same
				// Style id to TextStyle and TickMarkStyle.
				if(setValue) {((LegendItem)obj).Style = (LegendImageStyle)SerializerBase.ReadConvertValue(((LegendItem)obj).Style, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).Style;
				}// BorderColor
				if(propertyId == -9302) {
				if(setValue) {((LegendItem)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BorderColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((LegendItem)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((LegendItem)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BackHatchStyle;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				if(setValue) {((LegendItem)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BackImageTranspColor;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((LegendItem)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((LegendItem)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((LegendItem)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BackGradientEndColor;
				}// BorderWidth
				if(propertyId == -21947) {
				if(setValue) {((LegendItem)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((LegendItem)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BorderWidth;
				}// Enabled
				if(propertyId == 23374) {
				// Shared Enabled id 23374, a bool for this type.
				if(setValue) {((LegendItem)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((LegendItem)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).Enabled;
				}// MarkerBorderWidth
				if(propertyId == -7345) {
				if(setValue) {((LegendItem)obj).MarkerBorderWidth = (int)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerBorderWidth, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerBorderWidth;
				}// BorderStyle
				if(propertyId == -11212) {
				if(setValue) {((LegendItem)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((LegendItem)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).BorderStyle;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((LegendItem)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((LegendItem)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).ShadowOffset;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((LegendItem)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).ShadowColor;
				}// MarkerStyle
				if(propertyId == -2746) {
				if(setValue) {((LegendItem)obj).MarkerStyle = (MarkerStyle)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerStyle, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerStyle;
				}// MarkerSize
				if(propertyId == -202) {
				if(setValue) {((LegendItem)obj).MarkerSize = (int)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerSize, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerSize;
				}// MarkerImage
				if(propertyId == -7178) {
				if(setValue) {((LegendItem)obj).MarkerImage = (string)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerImage, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerImage;
				}// MarkerImageTranspColor
				if(propertyId == -31005) {
				if(setValue) {((LegendItem)obj).MarkerImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerImageTranspColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerImageTranspColor;
				}// MarkerColor
				if(propertyId == -16176) {
				if(setValue) {((LegendItem)obj).MarkerColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerColor;
				}// MarkerBorderColor
				if(propertyId == 17848) {
				if(setValue) {((LegendItem)obj).MarkerBorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).MarkerBorderColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).MarkerBorderColor;
				}// Separator
				if(propertyId == 26954) {
				// Separator uses LegendSeparatorType, the same enum as the Legend separators, with
				// its own ids 26954 and 32705 for type and color.
				if(setValue) {((LegendItem)obj).Separator = (LegendSeparatorType)SerializerBase.ReadConvertValue(((LegendItem)obj).Separator, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).Separator;
				}// SeparatorColor
				if(propertyId == 32705) {
				if(setValue) {((LegendItem)obj).SeparatorColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendItem)obj).SeparatorColor, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).SeparatorColor;
				}// Cells
				if(propertyId == -15014) {
				// Cells is read-only. Its elements are handled by the LegendCell block.
				if(!setValue) {return ((LegendItem)obj).Cells;} //  Read only member
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((LegendItem)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((LegendItem)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((LegendItem)obj).ToolTip;
				}
				// LegendCell
						}
						// Cell objects as exposed by LegendItem.Cells. Several ids match the
						// LegendCellColumn block.
						if(obj is LegendCell)
			{
				// Name
				if(propertyId == 21674) {
				if(setValue) {((LegendCell)obj).Name = (string)SerializerBase.ReadConvertValue(((LegendCell)obj).Name, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).Name;
				}// CellType
				if(propertyId == 20107) {
				// LegendCellType enum under id 20107.
				if(setValue) {((LegendCell)obj).CellType = (LegendCellType)SerializerBase.ReadConvertValue(((LegendCell)obj).CellType, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).CellType;
				}// Text
				if(propertyId == -12192) {
				if(setValue) {((LegendCell)obj).Text = (string)SerializerBase.ReadConvertValue(((LegendCell)obj).Text, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).Text;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((LegendCell)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCell)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).TextColor;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((LegendCell)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCell)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).BackColor;
				}// Font
				if(propertyId == 11358) {
				if(setValue) {((LegendCell)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((LegendCell)obj).Font, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).Font;
				}// Image
				if(propertyId == -24468) {
				// Image on LegendCell is a string under id -24468, and ImageTranspColor on the
				// next test uses id -9707, shared with ImageAnnotation, CustomLabel and Command.
				if(setValue) {((LegendCell)obj).Image = (string)SerializerBase.ReadConvertValue(((LegendCell)obj).Image, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).Image;
				}// ImageTranspColor
				if(propertyId == -9707) {
				if(setValue) {((LegendCell)obj).ImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LegendCell)obj).ImageTranspColor, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).ImageTranspColor;
				}// ImageSize
				if(propertyId == 30233) {
				// ImageSize unboxes to System.Drawing.Size; a null result throws
				// NullReferenceException.
				if(setValue) {((LegendCell)obj).ImageSize = (System.Drawing.Size)SerializerBase.ReadConvertValue(((LegendCell)obj).ImageSize, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).ImageSize;
				}// SeriesSymbolSize
				if(propertyId == -24131) {
				if(setValue) {((LegendCell)obj).SeriesSymbolSize = (System.Drawing.Size)SerializerBase.ReadConvertValue(((LegendCell)obj).SeriesSymbolSize, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).SeriesSymbolSize;
				}// Alignment
				if(propertyId == 30668) {
				if(setValue) {((LegendCell)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((LegendCell)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).Alignment;
				}// CellSpan
				if(propertyId == 14143) {
				// CellSpan is an int passed through unchecked, so zero or a value larger than the
				// number of columns is not rejected here.
				if(setValue) {((LegendCell)obj).CellSpan = (int)SerializerBase.ReadConvertValue(((LegendCell)obj).CellSpan, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).CellSpan;
				}// Margins
				if(propertyId == -29450) {
				if(setValue) {((LegendCell)obj).Margins = (Margins)SerializerBase.ReadConvertValue(((LegendCell)obj).Margins, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).Margins;
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((LegendCell)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((LegendCell)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((LegendCell)obj).ToolTip;
				}
				// Title
						}
						// Title objects as exposed by Chart.Titles. Several ids match the Legend
						// block: Name, docking, Position, borders, backgrounds and shadow.
						if(obj is Title)
			{
				// Visible
				if(propertyId == 28089) {
				// Id 28089 is Visible on Title, Annotation, AnnotationGroup, ChartArea and
				// Command, always a bool.
				if(setValue) {((Title)obj).Visible = (bool)SerializerBase.ReadConvertValue(((Title)obj).Visible, propertyValue, binaryReader); return null;}
				return ((Title)obj).Visible;
				}// Name
				if(propertyId == 21674) {
				if(setValue) {((Title)obj).Name = (string)SerializerBase.ReadConvertValue(((Title)obj).Name, propertyValue, binaryReader); return null;}
				return ((Title)obj).Name;
				}// DockToChartArea
				if(propertyId == 28132) {
				if(setValue) {((Title)obj).DockToChartArea = (string)SerializerBase.ReadConvertValue(((Title)obj).DockToChartArea, propertyValue, binaryReader); return null;}
				return ((Title)obj).DockToChartArea;
				}// DockInsideChartArea
				if(propertyId == -6201) {
				if(setValue) {((Title)obj).DockInsideChartArea = (bool)SerializerBase.ReadConvertValue(((Title)obj).DockInsideChartArea, propertyValue, binaryReader); return null;}
				return ((Title)obj).DockInsideChartArea;
				}// DockOffset
				if(propertyId == -961) {
				// DockOffset is an int under id -961, which only this block lists.
				if(setValue) {((Title)obj).DockOffset = (int)SerializerBase.ReadConvertValue(((Title)obj).DockOffset, propertyValue, binaryReader); return null;}
				return ((Title)obj).DockOffset;
				}// Position
				if(propertyId == -15060) {
				if(setValue) {((Title)obj).Position = (ElementPosition)SerializerBase.ReadConvertValue(((Title)obj).Position, propertyValue, binaryReader); return null;}
				return ((Title)obj).Position;
				}// Text
				if(propertyId == -12192) {
				if(setValue) {((Title)obj).Text = (string)SerializerBase.ReadConvertValue(((Title)obj).Text, propertyValue, binaryReader); return null;}
				return ((Title)obj).Text;
				}// Style
				if(propertyId == 21308) {
				// Title.Style unboxes to TextStyle, the same enum the annotation blocks use for
				// TextStyle under id -2335.
				if(setValue) {((Title)obj).Style = (TextStyle)SerializerBase.ReadConvertValue(((Title)obj).Style, propertyValue, binaryReader); return null;}
				return ((Title)obj).Style;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((Title)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Title)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackColor;
				}// BorderColor
				if(propertyId == -9302) {
				if(setValue) {((Title)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Title)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((Title)obj).BorderColor;
				}// BorderStyle
				if(propertyId == -11212) {
				if(setValue) {((Title)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Title)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((Title)obj).BorderStyle;
				}// BorderWidth
				if(propertyId == -21947) {
				if(setValue) {((Title)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((Title)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((Title)obj).BorderWidth;
				}// BackImage
				if(propertyId == -18821) {
				if(setValue) {((Title)obj).BackImage = (string)SerializerBase.ReadConvertValue(((Title)obj).BackImage, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackImage;
				}// BackImageMode
				if(propertyId == 9060) {
				if(setValue) {((Title)obj).BackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((Title)obj).BackImageMode, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackImageMode;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				if(setValue) {((Title)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Title)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackImageTranspColor;
				}// BackImageAlign
				if(propertyId == 3008) {
				if(setValue) {((Title)obj).BackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((Title)obj).BackImageAlign, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackImageAlign;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((Title)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((Title)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((Title)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Title)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackGradientEndColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((Title)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((Title)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((Title)obj).BackHatchStyle;
				}// Font
				if(propertyId == 11358) {
				if(setValue) {((Title)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Title)obj).Font, propertyValue, binaryReader); return null;}
				return ((Title)obj).Font;
				}// Color
				if(propertyId == -4670) {
				// Same Color id -4670 as in DataPointAttributes and LegendItem.
				if(setValue) {((Title)obj).Color = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Title)obj).Color, propertyValue, binaryReader); return null;}
				return ((Title)obj).Color;
				}// Alignment
				if(propertyId == 30668) {
				// ContentAlignment for Title, like most blocks that list id 30668.
				if(setValue) {((Title)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((Title)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((Title)obj).Alignment;
				}// Docking
				if(propertyId == 18484) {
				// Id 18484 unboxes to Docking on Title, LegendDocking on Legend and ToolbarDocking
				// on ToolbarAttributes.
				if(setValue) {((Title)obj).Docking = (Docking)SerializerBase.ReadConvertValue(((Title)obj).Docking, propertyValue, binaryReader); return null;}
				return ((Title)obj).Docking;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((Title)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((Title)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((Title)obj).ShadowOffset;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((Title)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Title)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((Title)obj).ShadowColor;
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((Title)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((Title)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((Title)obj).ToolTip;
				}
				// ArrowAnnotation
						}
						// This block comes before the Annotation block. An object passing both
						// tests has ArrowStyle, ArrowSize and AnchorAlignment answered here, and
						// all its other ids continue to the Annotation block.
						if(obj is ArrowAnnotation)
			{
				// ArrowStyle
				if(propertyId == -30433) {
				// ArrowStyle enum under id -30433.
				if(setValue) {((ArrowAnnotation)obj).ArrowStyle = (ArrowStyle)SerializerBase.ReadConvertValue(((ArrowAnnotation)obj).ArrowStyle, propertyValue, binaryReader); return null;}
				return ((ArrowAnnotation)obj).ArrowStyle;
				}// ArrowSize
				if(propertyId == 21707) {
				// ArrowSize is an int with no range check in this method.
				if(setValue) {((ArrowAnnotation)obj).ArrowSize = (int)SerializerBase.ReadConvertValue(((ArrowAnnotation)obj).ArrowSize, propertyValue, binaryReader); return null;}
				return ((ArrowAnnotation)obj).ArrowSize;
				}// AnchorAlignment
				if(propertyId == -14719) {
				// Id -14719 is AnchorAlignment with a ContentAlignment cast on ArrowAnnotation,
				// Annotation, CalloutAnnotation and LineAnnotation.
				if(setValue) {((ArrowAnnotation)obj).AnchorAlignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((ArrowAnnotation)obj).AnchorAlignment, propertyValue, binaryReader); return null;}
				return ((ArrowAnnotation)obj).AnchorAlignment;
				}
				// Annotation
						}
						// Blocks are tried in order, and each one returns on its first id match.
						// So an object that also passes a later annotation test (TextAnnotation,
						// CalloutAnnotation, AnnotationGroup, ImageAnnotation, LineAnnotation and
						// so on) has every id listed in this block answered here, through the
						// Annotation cast. The later blocks only decide ids this block does not
						// list.
						if(obj is Annotation)
			{
				// Name
				if(propertyId == 21674) {
				if(setValue) {((Annotation)obj).Name = (string)SerializerBase.ReadConvertValue(((Annotation)obj).Name, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Name;
				}// ClipToChartArea
				if(propertyId == 12145) {
				// ClipToChartArea is a string under id 12145, shared with AnnotationGroup.
				if(setValue) {((Annotation)obj).ClipToChartArea = (string)SerializerBase.ReadConvertValue(((Annotation)obj).ClipToChartArea, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).ClipToChartArea;
				}// SmartLabels
				if(propertyId == -25377) {
				// For Annotation, id -25377 yields an AnnotationSmartLabelsStyle, handled by its
				// own block below; on Series the same id is a SmartLabelsStyle.
				if(setValue) {((Annotation)obj).SmartLabels = (AnnotationSmartLabelsStyle)SerializerBase.ReadConvertValue(((Annotation)obj).SmartLabels, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).SmartLabels;
				}// SizeAlwaysRelative
				if(propertyId == -11863) {
				// Id -11863 is SizeAlwaysRelative on Annotation, AnnotationGroup and
				// LineAnnotation.
				if(setValue) {((Annotation)obj).SizeAlwaysRelative = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).SizeAlwaysRelative, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).SizeAlwaysRelative;
				}// X
				if(propertyId == -18945) {
				// Annotation's X, Y, Width and Height are doubles, unlike the float members of
				// ElementPosition and AnnotationPathPoint under the same ids. A boxed float from
				// the decoder would therefore fail here.
				if(setValue) {((Annotation)obj).X = (double)SerializerBase.ReadConvertValue(((Annotation)obj).X, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).X;
				}// Y
				if(propertyId == -18946) {
				if(setValue) {((Annotation)obj).Y = (double)SerializerBase.ReadConvertValue(((Annotation)obj).Y, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Y;
				}// Width
				if(propertyId == 23757) {
				// Width and Height are written independently of SizeAlwaysRelative. This method
				// does not reinterpret them.
				if(setValue) {((Annotation)obj).Width = (double)SerializerBase.ReadConvertValue(((Annotation)obj).Width, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Width;
				}// Height
				if(propertyId == 22534) {
				if(setValue) {((Annotation)obj).Height = (double)SerializerBase.ReadConvertValue(((Annotation)obj).Height, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Height;
				}// Selected
				if(propertyId == 25404) {
				// Id 25404 is Selected on Annotation and AnnotationGroup.
				if(setValue) {((Annotation)obj).Selected = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).Selected, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Selected;
				}// Visible
				if(propertyId == 28089) {
				if(setValue) {((Annotation)obj).Visible = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).Visible, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Visible;
				}// Alignment
				if(propertyId == 30668) {
				// ContentAlignment under the shared Alignment id 30668.
				if(setValue) {((Annotation)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((Annotation)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).Alignment;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((Annotation)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Annotation)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).TextColor;
				}// TextFont
				if(propertyId == 12443) {
				// Id 12443 is TextFont on Annotation, TextAnnotation, AnnotationGroup,
				// ImageAnnotation, LineAnnotation and PolylineAnnotation.
				if(setValue) {((Annotation)obj).TextFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Annotation)obj).TextFont, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).TextFont;
				}// TextStyle
				if(propertyId == -2335) {
				// Id -2335 is TextStyle with a TextStyle cast in each annotation block that lists
				// it.
				if(setValue) {((Annotation)obj).TextStyle = (TextStyle)SerializerBase.ReadConvertValue(((Annotation)obj).TextStyle, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).TextStyle;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((Annotation)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Annotation)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((Annotation)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((Annotation)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((Annotation)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Annotation)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).LineStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((Annotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Annotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((Annotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((Annotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((Annotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((Annotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((Annotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Annotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).BackGradientEndColor;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((Annotation)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Annotation)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).ShadowColor;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((Annotation)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((Annotation)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).ShadowOffset;
				}// AxisXName
				if(propertyId == 14667) {
				// AxisXName (14667) and YAxisName (746) are plain strings. This method does not
				// check them against existing axes.
				if(setValue) {((Annotation)obj).AxisXName = (string)SerializerBase.ReadConvertValue(((Annotation)obj).AxisXName, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AxisXName;
				}// YAxisName
				if(propertyId == 746) {
				if(setValue) {((Annotation)obj).YAxisName = (string)SerializerBase.ReadConvertValue(((Annotation)obj).YAxisName, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).YAxisName;
				}// AnchorDataPointName
				if(propertyId == 31757) {
				// AnchorDataPointName is a string under id 31757.
				if(setValue) {((Annotation)obj).AnchorDataPointName = (string)SerializerBase.ReadConvertValue(((Annotation)obj).AnchorDataPointName, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AnchorDataPointName;
				}// AnchorX
				if(propertyId == -1614) {
				// AnchorX (-1614) and AnchorY (-1613) are doubles, decoded one call at a time.
				if(setValue) {((Annotation)obj).AnchorX = (double)SerializerBase.ReadConvertValue(((Annotation)obj).AnchorX, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AnchorX;
				}// AnchorY
				if(propertyId == -1613) {
				if(setValue) {((Annotation)obj).AnchorY = (double)SerializerBase.ReadConvertValue(((Annotation)obj).AnchorY, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AnchorY;
				}// AnchorOffsetX
				if(propertyId == 6243) {
				// Ids 6243 and 6242 are AnchorOffsetX and AnchorOffsetY on Annotation and
				// CalloutAnnotation, both double.
				if(setValue) {((Annotation)obj).AnchorOffsetX = (double)SerializerBase.ReadConvertValue(((Annotation)obj).AnchorOffsetX, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AnchorOffsetX;
				}// AnchorOffsetY
				if(propertyId == 6242) {
				if(setValue) {((Annotation)obj).AnchorOffsetY = (double)SerializerBase.ReadConvertValue(((Annotation)obj).AnchorOffsetY, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AnchorOffsetY;
				}// AllowSelecting
				if(propertyId == 8432) {
				// The Allow flags (8432, -1730, -24397, 4165, 5533, -10099) are separate bools
				// with the same ids in the AnnotationGroup block.
				if(setValue) {((Annotation)obj).AllowSelecting = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).AllowSelecting, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AllowSelecting;
				}// AllowMoving
				if(propertyId == -1730) {
				if(setValue) {((Annotation)obj).AllowMoving = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).AllowMoving, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AllowMoving;
				}// AllowAnchorMoving
				if(propertyId == -24397) {
				if(setValue) {((Annotation)obj).AllowAnchorMoving = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).AllowAnchorMoving, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AllowAnchorMoving;
				}// AllowResizing
				if(propertyId == 4165) {
				if(setValue) {((Annotation)obj).AllowResizing = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).AllowResizing, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AllowResizing;
				}// AllowTextEditing
				if(propertyId == 5533) {
				if(setValue) {((Annotation)obj).AllowTextEditing = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).AllowTextEditing, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AllowTextEditing;
				}// AllowPathEditing
				if(propertyId == -10099) {
				if(setValue) {((Annotation)obj).AllowPathEditing = (bool)SerializerBase.ReadConvertValue(((Annotation)obj).AllowPathEditing, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AllowPathEditing;
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((Annotation)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((Annotation)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).ToolTip;
				}// AnchorAlignment
				if(propertyId == -14719) {
				// Last Annotation id. An annotation object unmatched here goes on to the more
				// specific blocks below.
				if(setValue) {((Annotation)obj).AnchorAlignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((Annotation)obj).AnchorAlignment, propertyValue, binaryReader); return null;}
				return ((Annotation)obj).AnchorAlignment;
				}
				// AnnotationSmartLabelsStyle
						}
						// Objects returned by Annotation.SmartLabels. It lists the callout subset
						// of the SmartLabelsStyle ids, with the same ids and casts.
						if(obj is AnnotationSmartLabelsStyle)
			{
				// CalloutStyle
				if(propertyId == -12362) {
				// LabelCalloutStyle, as in SmartLabelsStyle; CalloutAnnotation uses the same id
				// for a different enum.
				if(setValue) {((AnnotationSmartLabelsStyle)obj).CalloutStyle = (LabelCalloutStyle)SerializerBase.ReadConvertValue(((AnnotationSmartLabelsStyle)obj).CalloutStyle, propertyValue, binaryReader); return null;}
				return ((AnnotationSmartLabelsStyle)obj).CalloutStyle;
				}// CalloutLineColor
				if(propertyId == 32634) {
				if(setValue) {((AnnotationSmartLabelsStyle)obj).CalloutLineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationSmartLabelsStyle)obj).CalloutLineColor, propertyValue, binaryReader); return null;}
				return ((AnnotationSmartLabelsStyle)obj).CalloutLineColor;
				}// CalloutLineStyle
				if(propertyId == -23568) {
				if(setValue) {((AnnotationSmartLabelsStyle)obj).CalloutLineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((AnnotationSmartLabelsStyle)obj).CalloutLineStyle, propertyValue, binaryReader); return null;}
				return ((AnnotationSmartLabelsStyle)obj).CalloutLineStyle;
				}// CalloutBackColor
				if(propertyId == 29631) {
				if(setValue) {((AnnotationSmartLabelsStyle)obj).CalloutBackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationSmartLabelsStyle)obj).CalloutBackColor, propertyValue, binaryReader); return null;}
				return ((AnnotationSmartLabelsStyle)obj).CalloutBackColor;
				}// CalloutLineWidth
				if(propertyId == -17151) {
				if(setValue) {((AnnotationSmartLabelsStyle)obj).CalloutLineWidth = (int)SerializerBase.ReadConvertValue(((AnnotationSmartLabelsStyle)obj).CalloutLineWidth, propertyValue, binaryReader); return null;}
				return ((AnnotationSmartLabelsStyle)obj).CalloutLineWidth;
				}// CalloutLineAnchorCap
				if(propertyId == 20372) {
				if(setValue) {((AnnotationSmartLabelsStyle)obj).CalloutLineAnchorCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((AnnotationSmartLabelsStyle)obj).CalloutLineAnchorCap, propertyValue, binaryReader); return null;}
				// LineAnchorCap under id 20372, as in SmartLabelsStyle.
				return ((AnnotationSmartLabelsStyle)obj).CalloutLineAnchorCap;
				}
				// TextAnnotation
						}
						// Among the ids here, only Text (-12192) and Multiline (-7980) are missing
						// from the Annotation block. For an object that passes both tests, every
						// other id listed here has already been answered there.
						if(obj is TextAnnotation)
			{
				// Text
				if(propertyId == -12192) {
				// Text is a string; a null result is stored as null.
				if(setValue) {((TextAnnotation)obj).Text = (string)SerializerBase.ReadConvertValue(((TextAnnotation)obj).Text, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).Text;
				}// Multiline
				if(propertyId == -7980) {
				// Multiline is a bool under id -7980, which appears only in this block.
				if(setValue) {((TextAnnotation)obj).Multiline = (bool)SerializerBase.ReadConvertValue(((TextAnnotation)obj).Multiline, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).Multiline;
				}// TextFont
				if(propertyId == 12443) {
				if(setValue) {((TextAnnotation)obj).TextFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((TextAnnotation)obj).TextFont, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).TextFont;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((TextAnnotation)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((TextAnnotation)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((TextAnnotation)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((TextAnnotation)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((TextAnnotation)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((TextAnnotation)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).LineStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((TextAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((TextAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((TextAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((TextAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((TextAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((TextAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((TextAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((TextAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((TextAnnotation)obj).BackGradientEndColor;
				}
				// CalloutAnnotation
						}
						// CalloutStyle (-12362) and CalloutAnchorCap (-7614) are the ids this
						// block adds. The line, background, anchor offset and anchor alignment ids
						// also occur in the Annotation block, which is tried earlier.
						if(obj is CalloutAnnotation)
			{
				// CalloutStyle
				if(propertyId == -12362) {
				// Here id -12362 unboxes to CalloutStyle. In the SmartLabelsStyle and
				// AnnotationSmartLabelsStyle blocks it unboxes to LabelCalloutStyle, so the
				// decoder's result must match the block that matched.
				if(setValue) {((CalloutAnnotation)obj).CalloutStyle = (CalloutStyle)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).CalloutStyle, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).CalloutStyle;
				}// CalloutAnchorCap
				if(propertyId == -7614) {
				// CalloutAnchorCap is a LineAnchorCap under its own id, distinct from the 20372
				// CalloutLineAnchorCap of the smart-label styles.
				if(setValue) {((CalloutAnnotation)obj).CalloutAnchorCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).CalloutAnchorCap, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).CalloutAnchorCap;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((CalloutAnnotation)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((CalloutAnnotation)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((CalloutAnnotation)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).LineStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((CalloutAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((CalloutAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((CalloutAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((CalloutAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).BackGradientEndColor;
				}// AnchorOffsetX
				if(propertyId == 6243) {
				// Same doubles and ids as Annotation.AnchorOffsetX and AnchorOffsetY.
				if(setValue) {((CalloutAnnotation)obj).AnchorOffsetX = (double)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).AnchorOffsetX, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).AnchorOffsetX;
				}// AnchorOffsetY
				if(propertyId == 6242) {
				if(setValue) {((CalloutAnnotation)obj).AnchorOffsetY = (double)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).AnchorOffsetY, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).AnchorOffsetY;
				}// AnchorAlignment
				if(propertyId == -14719) {
				if(setValue) {((CalloutAnnotation)obj).AnchorAlignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((CalloutAnnotation)obj).AnchorAlignment, propertyValue, binaryReader); return null;}
				return ((CalloutAnnotation)obj).AnchorAlignment;
				}
				// AnnotationGroup
						}
						// Every id here except Annotations (5927) is also listed in the Annotation
						// block. For an object passing both tests, only the Annotations read gets
						// this far.
						if(obj is AnnotationGroup)
			{
				// ClipToChartArea
				if(propertyId == 12145) {
				// ClipToChartArea string, same id 12145 as Annotation.
				if(setValue) {((AnnotationGroup)obj).ClipToChartArea = (string)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).ClipToChartArea, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).ClipToChartArea;
				}// SizeAlwaysRelative
				if(propertyId == -11863) {
				if(setValue) {((AnnotationGroup)obj).SizeAlwaysRelative = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).SizeAlwaysRelative, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).SizeAlwaysRelative;
				}// Selected
				if(propertyId == 25404) {
				if(setValue) {((AnnotationGroup)obj).Selected = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).Selected, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).Selected;
				}// Visible
				if(propertyId == 28089) {
				if(setValue) {((AnnotationGroup)obj).Visible = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).Visible, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).Visible;
				}// Alignment
				if(propertyId == 30668) {
				if(setValue) {((AnnotationGroup)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).Alignment;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((AnnotationGroup)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).TextColor;
				}// TextFont
				if(propertyId == 12443) {
				if(setValue) {((AnnotationGroup)obj).TextFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).TextFont, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).TextFont;
				}// TextStyle
				if(propertyId == -2335) {
				if(setValue) {((AnnotationGroup)obj).TextStyle = (TextStyle)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).TextStyle, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).TextStyle;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((AnnotationGroup)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((AnnotationGroup)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((AnnotationGroup)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).LineStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((AnnotationGroup)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((AnnotationGroup)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((AnnotationGroup)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((AnnotationGroup)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).BackGradientEndColor;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((AnnotationGroup)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).ShadowColor;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((AnnotationGroup)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).ShadowOffset;
				}// AllowSelecting
				if(propertyId == 8432) {
				if(setValue) {((AnnotationGroup)obj).AllowSelecting = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).AllowSelecting, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).AllowSelecting;
				}// AllowMoving
				if(propertyId == -1730) {
				if(setValue) {((AnnotationGroup)obj).AllowMoving = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).AllowMoving, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).AllowMoving;
				}// AllowAnchorMoving
				if(propertyId == -24397) {
				if(setValue) {((AnnotationGroup)obj).AllowAnchorMoving = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).AllowAnchorMoving, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).AllowAnchorMoving;
				}// AllowResizing
				if(propertyId == 4165) {
				if(setValue) {((AnnotationGroup)obj).AllowResizing = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).AllowResizing, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).AllowResizing;
				}// AllowTextEditing
				if(propertyId == 5533) {
				if(setValue) {((AnnotationGroup)obj).AllowTextEditing = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).AllowTextEditing, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).AllowTextEditing;
				}// AllowPathEditing
				if(propertyId == -10099) {
				if(setValue) {((AnnotationGroup)obj).AllowPathEditing = (bool)SerializerBase.ReadConvertValue(((AnnotationGroup)obj).AllowPathEditing, propertyValue, binaryReader); return null;}
				return ((AnnotationGroup)obj).AllowPathEditing;
				}// Annotations
				if(propertyId == 5927) {
				// Read-only collection of grouped annotations, with the same id as
				// Chart.Annotations. A write with this id is not consumed here.
				if(!setValue) {return ((AnnotationGroup)obj).Annotations;} //  Read only member
				}
				// ImageAnnotation
						}
						// Image, ImageMode and ImageTranspColor are the ids this block adds. The
						// rest repeat Annotation ids and are answered there first for objects that
						// pass that test.
						if(obj is ImageAnnotation)
			{
				// Image
				if(propertyId == -24468) {
				// Image is a string here, unlike NamedImage.Image, which holds a
				// System.Drawing.Image under the same id.
				if(setValue) {((ImageAnnotation)obj).Image = (string)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).Image, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).Image;
				}// ImageMode
				if(propertyId == -3309) {
				// ImageMode reuses the ChartImageWrapMode enum of BackImageMode under its own id
				// -3309.
				if(setValue) {((ImageAnnotation)obj).ImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).ImageMode, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).ImageMode;
				}// ImageTranspColor
				if(propertyId == -9707) {
				// Same -9707 ImageTranspColor id as LegendCell, CustomLabel and Command.
				if(setValue) {((ImageAnnotation)obj).ImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).ImageTranspColor, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).ImageTranspColor;
				}// Alignment
				if(propertyId == 30668) {
				if(setValue) {((ImageAnnotation)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).Alignment;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((ImageAnnotation)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).TextColor;
				}// TextFont
				if(propertyId == 12443) {
				if(setValue) {((ImageAnnotation)obj).TextFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).TextFont, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).TextFont;
				}// TextStyle
				if(propertyId == -2335) {
				if(setValue) {((ImageAnnotation)obj).TextStyle = (TextStyle)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).TextStyle, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).TextStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((ImageAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((ImageAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((ImageAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((ImageAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).BackGradientEndColor;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((ImageAnnotation)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((ImageAnnotation)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((ImageAnnotation)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((ImageAnnotation)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((ImageAnnotation)obj).LineStyle;
				}// LineAnnotation
						}
						// DrawInfinitive, StartCap and EndCap are the ids this block adds over the
						// Annotation block. StartCap and EndCap are also listed in the Polyline
						// and Polygon blocks, which come later.
						if(obj is LineAnnotation)
			{
				// DrawInfinitive
				if(propertyId == 3424) {
				// DrawInfinitive is a bool under id 3424.
				if(setValue) {((LineAnnotation)obj).DrawInfinitive = (bool)SerializerBase.ReadConvertValue(((LineAnnotation)obj).DrawInfinitive, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).DrawInfinitive;
				}// StartCap
				if(propertyId == 16135) {
				// Id 16135 is StartCap and 12900 is EndCap, with a LineAnchorCap cast on Line,
				// Polyline and Polygon annotations.
				if(setValue) {((LineAnnotation)obj).StartCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((LineAnnotation)obj).StartCap, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).StartCap;
				}// EndCap
				if(propertyId == 12900) {
				if(setValue) {((LineAnnotation)obj).EndCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((LineAnnotation)obj).EndCap, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).EndCap;
				}// Alignment
				if(propertyId == 30668) {
				if(setValue) {((LineAnnotation)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((LineAnnotation)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).Alignment;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((LineAnnotation)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LineAnnotation)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).TextColor;
				}// TextFont
				if(propertyId == 12443) {
				if(setValue) {((LineAnnotation)obj).TextFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((LineAnnotation)obj).TextFont, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).TextFont;
				}// TextStyle
				if(propertyId == -2335) {
				if(setValue) {((LineAnnotation)obj).TextStyle = (TextStyle)SerializerBase.ReadConvertValue(((LineAnnotation)obj).TextStyle, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).TextStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((LineAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LineAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((LineAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((LineAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((LineAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((LineAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((LineAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((LineAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).BackGradientEndColor;
				}// SizeAlwaysRelative
				if(propertyId == -11863) {
				// Same SizeAlwaysRelative id -11863 and bool cast as Annotation.
				if(setValue) {((LineAnnotation)obj).SizeAlwaysRelative = (bool)SerializerBase.ReadConvertValue(((LineAnnotation)obj).SizeAlwaysRelative, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).SizeAlwaysRelative;
				}// AnchorAlignment
				if(propertyId == -14719) {
				if(setValue) {((LineAnnotation)obj).AnchorAlignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((LineAnnotation)obj).AnchorAlignment, propertyValue, binaryReader); return null;}
				return ((LineAnnotation)obj).AnchorAlignment;
				}
				// PolylineAnnotation
						}
						// Listed after LineAnnotation, so for an object passing both tests
						// StartCap and EndCap are answered by the LineAnnotation block.
						// FreeDrawPlacement and PathPoints are only here and in Polygon.
						if(obj is PolylineAnnotation)
			{
				// StartCap
				if(propertyId == 16135) {
				if(setValue) {((PolylineAnnotation)obj).StartCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).StartCap, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).StartCap;
				}// EndCap
				if(propertyId == 12900) {
				if(setValue) {((PolylineAnnotation)obj).EndCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).EndCap, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).EndCap;
				}// Alignment
				if(propertyId == 30668) {
				if(setValue) {((PolylineAnnotation)obj).Alignment = (System.Drawing.ContentAlignment)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).Alignment, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).Alignment;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((PolylineAnnotation)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).TextColor;
				}// TextFont
				if(propertyId == 12443) {
				if(setValue) {((PolylineAnnotation)obj).TextFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).TextFont, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).TextFont;
				}// TextStyle
				if(propertyId == -2335) {
				if(setValue) {((PolylineAnnotation)obj).TextStyle = (TextStyle)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).TextStyle, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).TextStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((PolylineAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((PolylineAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((PolylineAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((PolylineAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).BackGradientEndColor;
				}// FreeDrawPlacement
				if(propertyId == 24474) {
				// FreeDrawPlacement is a bool under id 24474.
				if(setValue) {((PolylineAnnotation)obj).FreeDrawPlacement = (bool)SerializerBase.ReadConvertValue(((PolylineAnnotation)obj).FreeDrawPlacement, propertyValue, binaryReader); return null;}
				return ((PolylineAnnotation)obj).FreeDrawPlacement;
				}// PathPoints
				if(propertyId == 26891) {
				// PathPoints is read-only. Its elements are handled by the AnnotationPathPoint
				// block.
				if(!setValue) {return ((PolylineAnnotation)obj).PathPoints;} //  Read only member
				}
				// AnnotationPathPoint
						}
						// Points obtained through PathPoints reads. X and Y reuse the ids of
						// ElementPosition and Annotation.
						if(obj is AnnotationPathPoint)
			{
				// X
				if(propertyId == -18945) {
				// Floats, as in ElementPosition; a boxed double from the decoder fails the
				// unboxing.
				if(setValue) {((AnnotationPathPoint)obj).X = (float)SerializerBase.ReadConvertValue(((AnnotationPathPoint)obj).X, propertyValue, binaryReader); return null;}
				return ((AnnotationPathPoint)obj).X;
				}// Y
				if(propertyId == -18946) {
				if(setValue) {((AnnotationPathPoint)obj).Y = (float)SerializerBase.ReadConvertValue(((AnnotationPathPoint)obj).Y, propertyValue, binaryReader); return null;}
				return ((AnnotationPathPoint)obj).Y;
				}// PointType
				if(propertyId == 9763) {
				// PointType unboxes to byte. A boxed int holding a small number still throws
				// InvalidCastException, because unboxing needs the exact boxed type.
				if(setValue) {((AnnotationPathPoint)obj).PointType = (byte)SerializerBase.ReadConvertValue(((AnnotationPathPoint)obj).PointType, propertyValue, binaryReader); return null;}
				return ((AnnotationPathPoint)obj).PointType;
				}
				// PolygonAnnotation
						}
						// Comes after the Line and Polyline blocks. For an object that also passes
						// either test, StartCap, EndCap and PathPoints are answered by those
						// earlier blocks.
						if(obj is PolygonAnnotation)
			{
				// StartCap
				if(propertyId == 16135) {
				if(setValue) {((PolygonAnnotation)obj).StartCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((PolygonAnnotation)obj).StartCap, propertyValue, binaryReader); return null;}
				return ((PolygonAnnotation)obj).StartCap;
				}// EndCap
				if(propertyId == 12900) {
				if(setValue) {((PolygonAnnotation)obj).EndCap = (LineAnchorCap)SerializerBase.ReadConvertValue(((PolygonAnnotation)obj).EndCap, propertyValue, binaryReader); return null;}
				return ((PolygonAnnotation)obj).EndCap;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((PolygonAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((PolygonAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((PolygonAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((PolygonAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((PolygonAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((PolygonAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((PolygonAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((PolygonAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((PolygonAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((PolygonAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((PolygonAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((PolygonAnnotation)obj).BackGradientEndColor;
				}// PathPoints
				if(propertyId == 26891) {
				// Same read-only PathPoints id 26891 as PolylineAnnotation.
				if(!setValue) {return ((PolygonAnnotation)obj).PathPoints;} //  Read only member
				}
				// RectangleAnnotation
						}
						// Every id in this block also appears in the Annotation block, so an
						// object that passes both tests is answered there.
						if(obj is RectangleAnnotation)
			{
				// LineColor
				if(propertyId == -6776) {
				if(setValue) {((RectangleAnnotation)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((RectangleAnnotation)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((RectangleAnnotation)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).LineStyle;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((RectangleAnnotation)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((RectangleAnnotation)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).BackHatchStyle;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((RectangleAnnotation)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((RectangleAnnotation)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((RectangleAnnotation)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((RectangleAnnotation)obj).BackGradientEndColor;
				}
				// Border3DAnnotation
						}
						// Adds only the BorderSkin id 12554. Its value is the same
						// BorderSkinAttributes type the Chart block uses for that id.
						if(obj is Border3DAnnotation)
			{
				// BorderSkin
				if(propertyId == 12554) {
				// The current skin object is the decoder's template, and the result is cast to
				// BorderSkinAttributes and assigned.
				if(setValue) {((Border3DAnnotation)obj).BorderSkin = (BorderSkinAttributes)SerializerBase.ReadConvertValue(((Border3DAnnotation)obj).BorderSkin, propertyValue, binaryReader); return null;}
				return ((Border3DAnnotation)obj).BorderSkin;
				}
				// BorderSkinAttributes
				}
				// Serves border skin objects reached through Chart, Border3DAnnotation or
				// ToolbarAttributes reads. All of its ids appear only in this block.
				if(obj is BorderSkinAttributes)
			{
				// PageColor
				if(propertyId == 26365) {
				// PageColor is a Color under id 26365.
				if(setValue) {((BorderSkinAttributes)obj).PageColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).PageColor, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).PageColor;
				}// SkinStyle
				if(propertyId == 7391) {
				// BorderSkinStyle enum under id 7391.
				if(setValue) {((BorderSkinAttributes)obj).SkinStyle = (BorderSkinStyle)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).SkinStyle, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).SkinStyle;
				}// FrameBackColor
				if(propertyId == 18602) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackColor, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackColor;
				}// FrameBorderColor
				if(propertyId == -1015) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBorderColor, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBorderColor;
				}// FrameBackHatchStyle
				if(propertyId == -23016) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackHatchStyle, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackHatchStyle;
				}// FrameBackImage
				if(propertyId == -8848) {
				// FrameBackImage is a string, like BackImage elsewhere, under its own id -8848.
				if(setValue) {((BorderSkinAttributes)obj).FrameBackImage = (string)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImage, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackImage;
				}// FrameBackImageMode
				if(propertyId == 6299) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImageMode, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackImageMode;
				}// FrameBackImageTranspColor
				if(propertyId == -3659) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackImageTranspColor;
				}// FrameBackImageAlign
				if(propertyId == 30303) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImageAlign, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackImageAlign;
				}// FrameBackGradientType
				if(propertyId == -3145) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackGradientType = (GradientType)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackGradientType, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackGradientType;
				}// FrameBackGradientEndColor
				if(propertyId == -9767) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBackGradientEndColor;
				}// FrameBorderWidth
				if(propertyId == -24718) {
				// FrameBorderWidth is an int under id -24718, passed through without a range
				// check.
				if(setValue) {((BorderSkinAttributes)obj).FrameBorderWidth = (int)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBorderWidth, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBorderWidth;
				}// FrameBorderStyle
				if(propertyId == -31229) {
				if(setValue) {((BorderSkinAttributes)obj).FrameBorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((BorderSkinAttributes)obj).FrameBorderStyle, propertyValue, binaryReader); return null;}
				return ((BorderSkinAttributes)obj).FrameBorderStyle;
				}
				// ChartArea
						}
						// The ChartArea block. The axis and cursor members return objects whose
						// own ids live in the Axis and Cursor blocks.
						if(obj is ChartArea)
			{
				// CursorX
				if(propertyId == 6661) {
				// CursorX (6661) and CursorY (6660) are decoded with the current Cursor object as
				// the template and cast to Cursor.
				if(setValue) {((ChartArea)obj).CursorX = (Cursor)SerializerBase.ReadConvertValue(((ChartArea)obj).CursorX, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).CursorX;
				}// CursorY
				if(propertyId == 6660) {
				if(setValue) {((ChartArea)obj).CursorY = (Cursor)SerializerBase.ReadConvertValue(((ChartArea)obj).CursorY, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).CursorY;
				}// Visible
				if(propertyId == 28089) {
				// Shared Visible id 28089, a bool.
				if(setValue) {((ChartArea)obj).Visible = (bool)SerializerBase.ReadConvertValue(((ChartArea)obj).Visible, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).Visible;
				}// AlignWithChartArea
				if(propertyId == -13803) {
				// AlignWithChartArea is a string. AlignOrientation and AlignType on the following
				// tests are enums with their own ids.
				if(setValue) {((ChartArea)obj).AlignWithChartArea = (string)SerializerBase.ReadConvertValue(((ChartArea)obj).AlignWithChartArea, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AlignWithChartArea;
				}// AlignOrientation
				if(propertyId == 22654) {
				if(setValue) {((ChartArea)obj).AlignOrientation = (AreaAlignOrientation)SerializerBase.ReadConvertValue(((ChartArea)obj).AlignOrientation, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AlignOrientation;
				}// AlignType
				if(propertyId == -14302) {
				if(setValue) {((ChartArea)obj).AlignType = (AreaAlignType)SerializerBase.ReadConvertValue(((ChartArea)obj).AlignType, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AlignType;
				}// AxisY
				if(propertyId == 4585) {
				// AxisX (4584), AxisY (4585), AxisX2 (19896) and AxisY2 (19865) are each written
				// as a whole Axis object returned by the decoder.
				if(setValue) {((ChartArea)obj).AxisY = (Axis)SerializerBase.ReadConvertValue(((ChartArea)obj).AxisY, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AxisY;
				}// AxisX
				if(propertyId == 4584) {
				if(setValue) {((ChartArea)obj).AxisX = (Axis)SerializerBase.ReadConvertValue(((ChartArea)obj).AxisX, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AxisX;
				}// AxisX2
				if(propertyId == 19896) {
				if(setValue) {((ChartArea)obj).AxisX2 = (Axis)SerializerBase.ReadConvertValue(((ChartArea)obj).AxisX2, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AxisX2;
				}// AxisY2
				if(propertyId == 19865) {
				if(setValue) {((ChartArea)obj).AxisY2 = (Axis)SerializerBase.ReadConvertValue(((ChartArea)obj).AxisY2, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).AxisY2;
				}// Position
				if(propertyId == -15060) {
				// Position and InnerPlotPosition both decode to ElementPosition, under ids -15060
				// and 1799.
				if(setValue) {((ChartArea)obj).Position = (ElementPosition)SerializerBase.ReadConvertValue(((ChartArea)obj).Position, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).Position;
				}// InnerPlotPosition
				if(propertyId == 1799) {
				if(setValue) {((ChartArea)obj).InnerPlotPosition = (ElementPosition)SerializerBase.ReadConvertValue(((ChartArea)obj).InnerPlotPosition, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).InnerPlotPosition;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((ChartArea)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ChartArea)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((ChartArea)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((ChartArea)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackHatchStyle;
				}// BackImage
				if(propertyId == -18821) {
				if(setValue) {((ChartArea)obj).BackImage = (string)SerializerBase.ReadConvertValue(((ChartArea)obj).BackImage, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackImage;
				}// BackImageMode
				if(propertyId == 9060) {
				if(setValue) {((ChartArea)obj).BackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((ChartArea)obj).BackImageMode, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackImageMode;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				if(setValue) {((ChartArea)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ChartArea)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackImageTranspColor;
				}// BackImageAlign
				if(propertyId == 3008) {
				if(setValue) {((ChartArea)obj).BackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((ChartArea)obj).BackImageAlign, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackImageAlign;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((ChartArea)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((ChartArea)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((ChartArea)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ChartArea)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BackGradientEndColor;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((ChartArea)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ChartArea)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).ShadowColor;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((ChartArea)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((ChartArea)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).ShadowOffset;
				}// BorderColor
				if(propertyId == -9302) {
				if(setValue) {((ChartArea)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ChartArea)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BorderColor;
				}// BorderWidth
				if(propertyId == -21947) {
				if(setValue) {((ChartArea)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((ChartArea)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BorderWidth;
				}// BorderStyle
				if(propertyId == -11212) {
				if(setValue) {((ChartArea)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((ChartArea)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).BorderStyle;
				}// Name
				if(propertyId == 21674) {
				// Name under the shared id 21674. In the ChartArea block it is tested after the
				// appearance members; since each id is listed once here, the order does not
				// matter.
				if(setValue) {((ChartArea)obj).Name = (string)SerializerBase.ReadConvertValue(((ChartArea)obj).Name, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).Name;
				}// EquallySizedAxesFont
				if(propertyId == 1545) {
				// EquallySizedAxesFont is a bool under id 1545, which only this block lists.
				if(setValue) {((ChartArea)obj).EquallySizedAxesFont = (bool)SerializerBase.ReadConvertValue(((ChartArea)obj).EquallySizedAxesFont, propertyValue, binaryReader); return null;}
				return ((ChartArea)obj).EquallySizedAxesFont;
				}
				// Cursor
						}
						// Cursor objects reached through ChartArea.CursorX or CursorY. Several
						// interval ids match the Axis, Grid, StripLine and Label blocks.
						if(obj is Cursor)
			{
				// Position
				if(propertyId == -15060) {
				// For Cursor, id -15060 is a double, not the ElementPosition that Legend, Title,
				// ChartArea and ToolbarAttributes use under that id.
				if(setValue) {((Cursor)obj).Position = (double)SerializerBase.ReadConvertValue(((Cursor)obj).Position, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).Position;
				}// SelectionStart
				if(propertyId == 6593) {
				// SelectionStart and SelectionEnd are doubles written one per call, so this method
				// does not keep them in order.
				if(setValue) {((Cursor)obj).SelectionStart = (double)SerializerBase.ReadConvertValue(((Cursor)obj).SelectionStart, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).SelectionStart;
				}// SelectionEnd
				if(propertyId == 29442) {
				if(setValue) {((Cursor)obj).SelectionEnd = (double)SerializerBase.ReadConvertValue(((Cursor)obj).SelectionEnd, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).SelectionEnd;
				}// UserEnabled
				if(propertyId == -28281) {
				// UserEnabled (-28281), UserSelection (-1714) and AutoScroll (8283) are separate
				// bools.
				if(setValue) {((Cursor)obj).UserEnabled = (bool)SerializerBase.ReadConvertValue(((Cursor)obj).UserEnabled, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).UserEnabled;
				}// UserSelection
				if(propertyId == -1714) {
				if(setValue) {((Cursor)obj).UserSelection = (bool)SerializerBase.ReadConvertValue(((Cursor)obj).UserSelection, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).UserSelection;
				}// AutoScroll
				if(propertyId == 8283) {
				if(setValue) {((Cursor)obj).AutoScroll = (bool)SerializerBase.ReadConvertValue(((Cursor)obj).AutoScroll, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).AutoScroll;
				}// AxisType
				if(propertyId == -27346) {
				// AxisType enum under id -27346, the same enum as Series.XAxisType and YAxisType.
				if(setValue) {((Cursor)obj).AxisType = (AxisType)SerializerBase.ReadConvertValue(((Cursor)obj).AxisType, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).AxisType;
				}// Interval
				if(propertyId == -4502) {
				// Id -4502 is Interval, a double, on Cursor, Axis, Grid, StripLine and Label.
				if(setValue) {((Cursor)obj).Interval = (double)SerializerBase.ReadConvertValue(((Cursor)obj).Interval, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).Interval;
				}// IntervalType
				if(propertyId == 19354) {
				// Id 19354 is IntervalType, a DateTimeIntervalType, in the same five blocks.
				if(setValue) {((Cursor)obj).IntervalType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Cursor)obj).IntervalType, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).IntervalType;
				}// IntervalOffset
				if(propertyId == -20877) {
				// Ids -20877 and 27059 are IntervalOffset and IntervalOffsetType in the same five
				// blocks, with the same casts.
				if(setValue) {((Cursor)obj).IntervalOffset = (double)SerializerBase.ReadConvertValue(((Cursor)obj).IntervalOffset, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).IntervalOffset;
				}// IntervalOffsetType
				if(propertyId == 27059) {
				if(setValue) {((Cursor)obj).IntervalOffsetType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Cursor)obj).IntervalOffsetType, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).IntervalOffsetType;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((Cursor)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Cursor)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).LineColor;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((Cursor)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Cursor)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).LineStyle;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((Cursor)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((Cursor)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).LineWidth;
				}// SelectionColor
				if(propertyId == 6292) {
				// SelectionColor is a Color under id 6292.
				if(setValue) {((Cursor)obj).SelectionColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Cursor)obj).SelectionColor, propertyValue, binaryReader); return null;}
				return ((Cursor)obj).SelectionColor;
				}
				// Axis
						}
						// Axis objects reached through the ChartArea axis members. MajorGrid,
						// MinorGrid, MajorTickMark and MinorTickMark return objects for the Grid
						// and TickMark blocks.
						if(obj is Axis)
			{
				// Interlaced
				if(propertyId == -13566) {
				// Interlaced (-13566) and InterlacedColor (12625) are decoded independently.
				if(setValue) {((Axis)obj).Interlaced = (bool)SerializerBase.ReadConvertValue(((Axis)obj).Interlaced, propertyValue, binaryReader); return null;}
				return ((Axis)obj).Interlaced;
				}// InterlacedColor
				if(propertyId == 12625) {
				if(setValue) {((Axis)obj).InterlacedColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Axis)obj).InterlacedColor, propertyValue, binaryReader); return null;}
				return ((Axis)obj).InterlacedColor;
				}// Arrows
				if(propertyId == -12709) {
				// ArrowsType enum under id -12709.
				if(setValue) {((Axis)obj).Arrows = (ArrowsType)SerializerBase.ReadConvertValue(((Axis)obj).Arrows, propertyValue, binaryReader); return null;}
				return ((Axis)obj).Arrows;
				}// MajorGrid
				if(propertyId == 29432) {
				// MajorGrid (29432) and MinorGrid (8444) are decoded as whole Grid objects with
				// the current grid as the template.
				if(setValue) {((Axis)obj).MajorGrid = (Grid)SerializerBase.ReadConvertValue(((Axis)obj).MajorGrid, propertyValue, binaryReader); return null;}
				return ((Axis)obj).MajorGrid;
				}// MinorGrid
				if(propertyId == 8444) {
				if(setValue) {((Axis)obj).MinorGrid = (Grid)SerializerBase.ReadConvertValue(((Axis)obj).MinorGrid, propertyValue, binaryReader); return null;}
				return ((Axis)obj).MinorGrid;
				}// MajorTickMark
				if(propertyId == 23960) {
				// MajorTickMark (23960) and MinorTickMark (20108) are decoded as whole TickMark
				// objects.
				if(setValue) {((Axis)obj).MajorTickMark = (TickMark)SerializerBase.ReadConvertValue(((Axis)obj).MajorTickMark, propertyValue, binaryReader); return null;}
				return ((Axis)obj).MajorTickMark;
				}// MinorTickMark
				if(propertyId == 20108) {
				if(setValue) {((Axis)obj).MinorTickMark = (TickMark)SerializerBase.ReadConvertValue(((Axis)obj).MinorTickMark, propertyValue, binaryReader); return null;}
				return ((Axis)obj).MinorTickMark;
				}// LabelsAutoFit
				if(propertyId == 21182) {
				// LabelsAutoFit is a bool. The min and max font sizes that follow are ints written
				// separately, so this method does not keep the minimum at or below the maximum.
				if(setValue) {((Axis)obj).LabelsAutoFit = (bool)SerializerBase.ReadConvertValue(((Axis)obj).LabelsAutoFit, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LabelsAutoFit;
				}// LabelsAutoFitMinFontSize
				if(propertyId == -22680) {
				if(setValue) {((Axis)obj).LabelsAutoFitMinFontSize = (int)SerializerBase.ReadConvertValue(((Axis)obj).LabelsAutoFitMinFontSize, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LabelsAutoFitMinFontSize;
				}// LabelsAutoFitMaxFontSize
				if(propertyId == -9642) {
				if(setValue) {((Axis)obj).LabelsAutoFitMaxFontSize = (int)SerializerBase.ReadConvertValue(((Axis)obj).LabelsAutoFitMaxFontSize, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LabelsAutoFitMaxFontSize;
				}// LabelsAutoFitStyle
				if(propertyId == -15401) {
				// LabelsAutoFitStyle enum under id -15401.
				if(setValue) {((Axis)obj).LabelsAutoFitStyle = (LabelsAutoFitStyle)SerializerBase.ReadConvertValue(((Axis)obj).LabelsAutoFitStyle, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LabelsAutoFitStyle;
				}// MarksNextToAxis
				if(propertyId == 10714) {
				// MarksNextToAxis is a bool under id 10714.
				if(setValue) {((Axis)obj).MarksNextToAxis = (bool)SerializerBase.ReadConvertValue(((Axis)obj).MarksNextToAxis, propertyValue, binaryReader); return null;}
				return ((Axis)obj).MarksNextToAxis;
				}// Title
				if(propertyId == -1905) {
				// Same string Title id -1905 as Chart, Legend and StripLine.
				if(setValue) {((Axis)obj).Title = (string)SerializerBase.ReadConvertValue(((Axis)obj).Title, propertyValue, binaryReader); return null;}
				return ((Axis)obj).Title;
				}// TitleColor
				if(propertyId == 332) {
				if(setValue) {((Axis)obj).TitleColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Axis)obj).TitleColor, propertyValue, binaryReader); return null;}
				return ((Axis)obj).TitleColor;
				}// TitleAlignment
				if(propertyId == 19286) {
				if(setValue) {((Axis)obj).TitleAlignment = (System.Drawing.StringAlignment)SerializerBase.ReadConvertValue(((Axis)obj).TitleAlignment, propertyValue, binaryReader); return null;}
				return ((Axis)obj).TitleAlignment;
				}// TitleFont
				if(propertyId == -12312) {
				if(setValue) {((Axis)obj).TitleFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Axis)obj).TitleFont, propertyValue, binaryReader); return null;}
				return ((Axis)obj).TitleFont;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((Axis)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Axis)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((Axis)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((Axis)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((Axis)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Axis)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((Axis)obj).LineStyle;
				}// StripLines
				if(propertyId == -16824) {
				// StripLines is read-only. Its elements are handled by the StripLine block.
				if(!setValue) {return ((Axis)obj).StripLines;} //  Read only member
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((Axis)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((Axis)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((Axis)obj).ToolTip;
				}// Interval
				if(propertyId == -4502) {
				// Shared Interval id -4502 with a double cast.
				if(setValue) {((Axis)obj).Interval = (double)SerializerBase.ReadConvertValue(((Axis)obj).Interval, propertyValue, binaryReader); return null;}
				return ((Axis)obj).Interval;
				}// IntervalOffset
				if(propertyId == -20877) {
				if(setValue) {((Axis)obj).IntervalOffset = (double)SerializerBase.ReadConvertValue(((Axis)obj).IntervalOffset, propertyValue, binaryReader); return null;}
				return ((Axis)obj).IntervalOffset;
				}// IntervalType
				if(propertyId == 19354) {
				if(setValue) {((Axis)obj).IntervalType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Axis)obj).IntervalType, propertyValue, binaryReader); return null;}
				return ((Axis)obj).IntervalType;
				}// IntervalOffsetType
				if(propertyId == 27059) {
				if(setValue) {((Axis)obj).IntervalOffsetType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Axis)obj).IntervalOffsetType, propertyValue, binaryReader); return null;}
				return ((Axis)obj).IntervalOffsetType;
				}// CustomLabels
				if(propertyId == -19397) {
				// CustomLabels is read-only. Its elements are handled by the CustomLabel block.
				if(!setValue) {return ((Axis)obj).CustomLabels;} //  Read only member
				}
				// Grid
						}
						// Grid objects from the Axis MajorGrid and MinorGrid reads. The interval
						// ids match those of Axis, Cursor, StripLine and Label.
						if(obj is Grid)
			{
				// IntervalOffset
				if(propertyId == -20877) {
				if(setValue) {((Grid)obj).IntervalOffset = (double)SerializerBase.ReadConvertValue(((Grid)obj).IntervalOffset, propertyValue, binaryReader); return null;}
				return ((Grid)obj).IntervalOffset;
				}// IntervalOffsetType
				if(propertyId == 27059) {
				if(setValue) {((Grid)obj).IntervalOffsetType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Grid)obj).IntervalOffsetType, propertyValue, binaryReader); return null;}
				return ((Grid)obj).IntervalOffsetType;
				}// Interval
				if(propertyId == -4502) {
				if(setValue) {((Grid)obj).Interval = (double)SerializerBase.ReadConvertValue(((Grid)obj).Interval, propertyValue, binaryReader); return null;}
				return ((Grid)obj).Interval;
				}// IntervalType
				if(propertyId == 19354) {
				if(setValue) {((Grid)obj).IntervalType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Grid)obj).IntervalType, propertyValue, binaryReader); return null;}
				return ((Grid)obj).IntervalType;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((Grid)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Grid)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((Grid)obj).LineColor;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((Grid)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((Grid)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((Grid)obj).LineStyle;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((Grid)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((Grid)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((Grid)obj).LineWidth;
				}// Enabled
				if(propertyId == 23374) {
				// Enabled (23374) and Disabled (28837) are separate bools, each decoded and
				// assigned on its own call.
				if(setValue) {((Grid)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((Grid)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((Grid)obj).Enabled;
				}// Disabled
				if(propertyId == 28837) {
				if(setValue) {((Grid)obj).Disabled = (bool)SerializerBase.ReadConvertValue(((Grid)obj).Disabled, propertyValue, binaryReader); return null;}
				return ((Grid)obj).Disabled;
				}
				// TickMark
						}
						// TickMark objects from the Axis tick mark reads.
						if(obj is TickMark)
			{
				// Style
				if(propertyId == 21308) {
				// Here id 21308 unboxes to TickMarkStyle, not the TextStyle or LegendImageStyle of
				// the other Style members.
				if(setValue) {((TickMark)obj).Style = (TickMarkStyle)SerializerBase.ReadConvertValue(((TickMark)obj).Style, propertyValue, binaryReader); return null;}
				return ((TickMark)obj).Style;
				}// Size
				if(propertyId == -23192) {
				// TickMark.Size is a float under id -23192, which on a Chart is a
				// System.Drawing.Size and on AxisDataView and AxisScrollBar a double.
				if(setValue) {((TickMark)obj).Size = (float)SerializerBase.ReadConvertValue(((TickMark)obj).Size, propertyValue, binaryReader); return null;}
				return ((TickMark)obj).Size;
				}
				// StripLine
						}
						// StripLine objects from the Axis.StripLines read.
						if(obj is StripLine)
			{
				// IntervalOffset
				if(propertyId == -20877) {
				if(setValue) {((StripLine)obj).IntervalOffset = (double)SerializerBase.ReadConvertValue(((StripLine)obj).IntervalOffset, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).IntervalOffset;
				}// IntervalOffsetType
				if(propertyId == 27059) {
				if(setValue) {((StripLine)obj).IntervalOffsetType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((StripLine)obj).IntervalOffsetType, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).IntervalOffsetType;
				}// Interval
				if(propertyId == -4502) {
				if(setValue) {((StripLine)obj).Interval = (double)SerializerBase.ReadConvertValue(((StripLine)obj).Interval, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).Interval;
				}// IntervalType
				if(propertyId == 19354) {
				if(setValue) {((StripLine)obj).IntervalType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((StripLine)obj).IntervalType, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).IntervalType;
				}// StripWidth
				if(propertyId == -29341) {
				// StripWidth is a double and StripWidthType a DateTimeIntervalType, under ids
				// -29341 and -14157.
				if(setValue) {((StripLine)obj).StripWidth = (double)SerializerBase.ReadConvertValue(((StripLine)obj).StripWidth, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).StripWidth;
				}// StripWidthType
				if(propertyId == -14157) {
				if(setValue) {((StripLine)obj).StripWidthType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((StripLine)obj).StripWidthType, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).StripWidthType;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((StripLine)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((StripLine)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackColor;
				}// BorderColor
				if(propertyId == -9302) {
				if(setValue) {((StripLine)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((StripLine)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BorderColor;
				}// BorderStyle
				if(propertyId == -11212) {
				if(setValue) {((StripLine)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((StripLine)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BorderStyle;
				}// BorderWidth
				if(propertyId == -21947) {
				if(setValue) {((StripLine)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((StripLine)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BorderWidth;
				}// BackImage
				if(propertyId == -18821) {
				if(setValue) {((StripLine)obj).BackImage = (string)SerializerBase.ReadConvertValue(((StripLine)obj).BackImage, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackImage;
				}// BackImageMode
				if(propertyId == 9060) {
				if(setValue) {((StripLine)obj).BackImageMode = (ChartImageWrapMode)SerializerBase.ReadConvertValue(((StripLine)obj).BackImageMode, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackImageMode;
				}// BackImageTranspColor
				if(propertyId == 17734) {
				if(setValue) {((StripLine)obj).BackImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((StripLine)obj).BackImageTranspColor, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackImageTranspColor;
				}// BackImageAlign
				if(propertyId == 3008) {
				if(setValue) {((StripLine)obj).BackImageAlign = (ChartImageAlign)SerializerBase.ReadConvertValue(((StripLine)obj).BackImageAlign, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackImageAlign;
				}// BackGradientType
				if(propertyId == -1488) {
				if(setValue) {((StripLine)obj).BackGradientType = (GradientType)SerializerBase.ReadConvertValue(((StripLine)obj).BackGradientType, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackGradientType;
				}// BackGradientEndColor
				if(propertyId == 11810) {
				if(setValue) {((StripLine)obj).BackGradientEndColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((StripLine)obj).BackGradientEndColor, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackGradientEndColor;
				}// BackHatchStyle
				if(propertyId == 32523) {
				if(setValue) {((StripLine)obj).BackHatchStyle = (ChartHatchStyle)SerializerBase.ReadConvertValue(((StripLine)obj).BackHatchStyle, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).BackHatchStyle;
				}// Title
				if(propertyId == -1905) {
				// Same Title id -1905 and string cast as Chart, Legend and Axis.
				if(setValue) {((StripLine)obj).Title = (string)SerializerBase.ReadConvertValue(((StripLine)obj).Title, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).Title;
				}// TitleColor
				if(propertyId == 332) {
				if(setValue) {((StripLine)obj).TitleColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((StripLine)obj).TitleColor, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).TitleColor;
				}// TitleAlignment
				if(propertyId == 19286) {
				if(setValue) {((StripLine)obj).TitleAlignment = (System.Drawing.StringAlignment)SerializerBase.ReadConvertValue(((StripLine)obj).TitleAlignment, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).TitleAlignment;
				}// TitleLineAlignment
				if(propertyId == 9496) {
				// TitleLineAlignment is a second StringAlignment, under its own id 9496.
				if(setValue) {((StripLine)obj).TitleLineAlignment = (System.Drawing.StringAlignment)SerializerBase.ReadConvertValue(((StripLine)obj).TitleLineAlignment, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).TitleLineAlignment;
				}// TitleFont
				if(propertyId == -12312) {
				if(setValue) {((StripLine)obj).TitleFont = (System.Drawing.Font)SerializerBase.ReadConvertValue(((StripLine)obj).TitleFont, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).TitleFont;
				}// TitleAngle
				if(propertyId == 16504) {
				// TitleAngle is an int with no range check in this method.
				if(setValue) {((StripLine)obj).TitleAngle = (int)SerializerBase.ReadConvertValue(((StripLine)obj).TitleAngle, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).TitleAngle;
				}// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((StripLine)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((StripLine)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((StripLine)obj).ToolTip;
				}
				// AxisLabels
						}
						// This block comes before the Label block. For AxisLabels it answers only
						// LabelStyle, whose value is a Label object.
						if(obj is AxisLabels)
			{
				// LabelStyle
				if(propertyId == -16600) {
				// The current Label object is the template, and the decoder's result is cast to
				// Label and assigned to LabelStyle.
				if(setValue) {((AxisLabels)obj).LabelStyle = (Label)SerializerBase.ReadConvertValue(((AxisLabels)obj).LabelStyle, propertyValue, binaryReader); return null;}
				return ((AxisLabels)obj).LabelStyle;
				}
				// Label
						}
						// Label objects reached through AxisLabels.LabelStyle. The interval ids
						// match Axis, Grid, Cursor and StripLine.
						if(obj is Label)
			{
				// IntervalOffset
				if(propertyId == -20877) {
				if(setValue) {((Label)obj).IntervalOffset = (double)SerializerBase.ReadConvertValue(((Label)obj).IntervalOffset, propertyValue, binaryReader); return null;}
				return ((Label)obj).IntervalOffset;
				}// IntervalOffsetType
				if(propertyId == 27059) {
				if(setValue) {((Label)obj).IntervalOffsetType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Label)obj).IntervalOffsetType, propertyValue, binaryReader); return null;}
				return ((Label)obj).IntervalOffsetType;
				}// Interval
				if(propertyId == -4502) {
				if(setValue) {((Label)obj).Interval = (double)SerializerBase.ReadConvertValue(((Label)obj).Interval, propertyValue, binaryReader); return null;}
				return ((Label)obj).Interval;
				}// IntervalType
				if(propertyId == 19354) {
				if(setValue) {((Label)obj).IntervalType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((Label)obj).IntervalType, propertyValue, binaryReader); return null;}
				return ((Label)obj).IntervalType;
				}// Font
				if(propertyId == 11358) {
				if(setValue) {((Label)obj).Font = (System.Drawing.Font)SerializerBase.ReadConvertValue(((Label)obj).Font, propertyValue, binaryReader); return null;}
				return ((Label)obj).Font;
				}// FontColor
				if(propertyId == -10723) {
				if(setValue) {((Label)obj).FontColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Label)obj).FontColor, propertyValue, binaryReader); return null;}
				return ((Label)obj).FontColor;
				}// FontAngle
				if(propertyId == -6039) {
				// FontAngle is an int, with the same id -6039 as on DataPointAttributes.
				if(setValue) {((Label)obj).FontAngle = (int)SerializerBase.ReadConvertValue(((Label)obj).FontAngle, propertyValue, binaryReader); return null;}
				return ((Label)obj).FontAngle;
				}// OffsetLabels
				if(propertyId == -13835) {
				// OffsetLabels (-13835), ShowEndLabels (-20426) and TruncatedLabels (15704) are
				// separate bools.
				if(setValue) {((Label)obj).OffsetLabels = (bool)SerializerBase.ReadConvertValue(((Label)obj).OffsetLabels, propertyValue, binaryReader); return null;}
				return ((Label)obj).OffsetLabels;
				}// ShowEndLabels
				if(propertyId == -20426) {
				if(setValue) {((Label)obj).ShowEndLabels = (bool)SerializerBase.ReadConvertValue(((Label)obj).ShowEndLabels, propertyValue, binaryReader); return null;}
				return ((Label)obj).ShowEndLabels;
				}// TruncatedLabels
				if(propertyId == 15704) {
				if(setValue) {((Label)obj).TruncatedLabels = (bool)SerializerBase.ReadConvertValue(((Label)obj).TruncatedLabels, propertyValue, binaryReader); return null;}
				return ((Label)obj).TruncatedLabels;
				}// Format
				if(propertyId == 30962) {
				// Format is a string under id 30962, stored without being parsed here.
				if(setValue) {((Label)obj).Format = (string)SerializerBase.ReadConvertValue(((Label)obj).Format, propertyValue, binaryReader); return null;}
				return ((Label)obj).Format;
				}// Enabled
				if(propertyId == 23374) {
				if(setValue) {((Label)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((Label)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((Label)obj).Enabled;
				}
				// CustomLabel
						}
						// CustomLabel objects reached through the Axis.CustomLabels read.
						if(obj is CustomLabel)
			{
				// ToolTip
				if(propertyId == -8514) {
				if(setValue) {((CustomLabel)obj).ToolTip = (string)SerializerBase.ReadConvertValue(((CustomLabel)obj).ToolTip, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).ToolTip;
				}// Image
				if(propertyId == -24468) {
				// CustomLabel.Image is a string under the shared id -24468.
				if(setValue) {((CustomLabel)obj).Image = (string)SerializerBase.ReadConvertValue(((CustomLabel)obj).Image, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).Image;
				}// ImageTranspColor
				if(propertyId == -9707) {
				if(setValue) {((CustomLabel)obj).ImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((CustomLabel)obj).ImageTranspColor, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).ImageTranspColor;
				}// GridTick
				if(propertyId == 4152) {
				// GridTick enum under id 4152.
				if(setValue) {((CustomLabel)obj).GridTick = (GridTick)SerializerBase.ReadConvertValue(((CustomLabel)obj).GridTick, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).GridTick;
				}// From
				if(propertyId == 17531) {
				// From (17531) and To (29794) are doubles written one call at a time, so this
				// method does not keep From at or below To.
				if(setValue) {((CustomLabel)obj).From = (double)SerializerBase.ReadConvertValue(((CustomLabel)obj).From, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).From;
				}// To
				if(propertyId == 29794) {
				if(setValue) {((CustomLabel)obj).To = (double)SerializerBase.ReadConvertValue(((CustomLabel)obj).To, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).To;
				}// Text
				if(propertyId == -12192) {
				if(setValue) {((CustomLabel)obj).Text = (string)SerializerBase.ReadConvertValue(((CustomLabel)obj).Text, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).Text;
				}// TextColor
				if(propertyId == 6871) {
				if(setValue) {((CustomLabel)obj).TextColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((CustomLabel)obj).TextColor, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).TextColor;
				}// MarkColor
				if(propertyId == 63) {
				// MarkColor is a Color under id 63.
				if(setValue) {((CustomLabel)obj).MarkColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((CustomLabel)obj).MarkColor, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).MarkColor;
				}// Row
				if(propertyId == 2005) {
				// LabelRow enum for Row and an int for RowIndex, under ids 2005 and -16671.
				if(setValue) {((CustomLabel)obj).Row = (LabelRow)SerializerBase.ReadConvertValue(((CustomLabel)obj).Row, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).Row;
				}// RowIndex
				if(propertyId == -16671) {
				if(setValue) {((CustomLabel)obj).RowIndex = (int)SerializerBase.ReadConvertValue(((CustomLabel)obj).RowIndex, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).RowIndex;
				}// LabelMark
				if(propertyId == -10392) {
				// LabelMark enum under id -10392.
				if(setValue) {((CustomLabel)obj).LabelMark = (LabelMark)SerializerBase.ReadConvertValue(((CustomLabel)obj).LabelMark, propertyValue, binaryReader); return null;}
				return ((CustomLabel)obj).LabelMark;
				}
				// AxisScale
						}
						// AxisScale objects, if they pass this test. ScaleBreakStyle, ScaleView
						// and ScrollBar return objects for the AxisScaleBreakStyle, AxisDataView
						// and AxisScrollBar blocks.
						if(obj is AxisScale)
			{
				// IntervalAutoMode
				if(propertyId == 9718) {
				// IntervalAutoMode enum under id 9718.
				if(setValue) {((AxisScale)obj).IntervalAutoMode = (IntervalAutoMode)SerializerBase.ReadConvertValue(((AxisScale)obj).IntervalAutoMode, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).IntervalAutoMode;
				}// Reverse
				if(propertyId == 23955) {
				// Reverse (23955), StartFromZero (5291) and Margin (24935) are separate bools
				// here. StartFromZero changes type in the AxisScaleBreakStyle block.
				if(setValue) {((AxisScale)obj).Reverse = (bool)SerializerBase.ReadConvertValue(((AxisScale)obj).Reverse, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Reverse;
				}// StartFromZero
				if(propertyId == 5291) {
				if(setValue) {((AxisScale)obj).StartFromZero = (bool)SerializerBase.ReadConvertValue(((AxisScale)obj).StartFromZero, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).StartFromZero;
				}// Margin
				if(propertyId == 24935) {
				if(setValue) {((AxisScale)obj).Margin = (bool)SerializerBase.ReadConvertValue(((AxisScale)obj).Margin, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Margin;
				}// Maximum
				if(propertyId == -4261) {
				// Maximum (-4261) and Minimum (32353) are doubles written independently, so this
				// method does not check that the minimum stays below the maximum.
				if(setValue) {((AxisScale)obj).Maximum = (double)SerializerBase.ReadConvertValue(((AxisScale)obj).Maximum, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Maximum;
				}// Minimum
				if(propertyId == 32353) {
				if(setValue) {((AxisScale)obj).Minimum = (double)SerializerBase.ReadConvertValue(((AxisScale)obj).Minimum, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Minimum;
				}// Crossing
				if(propertyId == 12939) {
				// Crossing is a double under id 12939.
				if(setValue) {((AxisScale)obj).Crossing = (double)SerializerBase.ReadConvertValue(((AxisScale)obj).Crossing, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Crossing;
				}// Enabled
				if(propertyId == 23374) {
				// For AxisScale, the shared Enabled id 23374 unboxes to AxisEnabled, not bool. A
				// boxed bool from the decoder would throw InvalidCastException here.
				if(setValue) {((AxisScale)obj).Enabled = (AxisEnabled)SerializerBase.ReadConvertValue(((AxisScale)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Enabled;
				}// Logarithmic
				if(propertyId == -4362) {
				// Logarithmic is a bool and LogarithmBase a double, decoded on separate calls.
				// This method does not check the base value.
				if(setValue) {((AxisScale)obj).Logarithmic = (bool)SerializerBase.ReadConvertValue(((AxisScale)obj).Logarithmic, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).Logarithmic;
				}// LogarithmBase
				if(propertyId == -8167) {
				if(setValue) {((AxisScale)obj).LogarithmBase = (double)SerializerBase.ReadConvertValue(((AxisScale)obj).LogarithmBase, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).LogarithmBase;
				}// ScaleBreakStyle
				if(propertyId == -6861) {
				// The current scale-break style object is the template, and the result is cast to
				// AxisScaleBreakStyle.
				if(setValue) {((AxisScale)obj).ScaleBreakStyle = (AxisScaleBreakStyle)SerializerBase.ReadConvertValue(((AxisScale)obj).ScaleBreakStyle, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).ScaleBreakStyle;
				}// View
				if(propertyId == -9552) {
				// Id -9552 is assigned to the ScaleView member, cast to AxisDataView.
				if(setValue) {((AxisScale)obj).ScaleView = (AxisDataView)SerializerBase.ReadConvertValue(((AxisScale)obj).ScaleView, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).ScaleView;
				}// ScrollBar
				if(propertyId == -27157) {
				// The current scroll bar object is the template, and the result is cast to
				// AxisScrollBar.
				if(setValue) {((AxisScale)obj).ScrollBar = (AxisScrollBar)SerializerBase.ReadConvertValue(((AxisScale)obj).ScrollBar, propertyValue, binaryReader); return null;}
				return ((AxisScale)obj).ScrollBar;
				}
				// AxisScaleBreakStyle
						}
						// Scale-break style objects returned by AxisScale.ScaleBreakStyle.
						if(obj is AxisScaleBreakStyle)
			{
				// StartFromZero
				if(propertyId == 5291) {
				// Here StartFromZero is an AutoBool, while AxisScale casts the same id 5291 to
				// bool.
				if(setValue) {((AxisScaleBreakStyle)obj).StartFromZero = (AutoBool)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).StartFromZero, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).StartFromZero;
				}// MaxNumberOfBreaks
				if(propertyId == 28249) {
				// MaxNumberOfBreaks (28249) and CollapsibleSpaceThreshold (-5204) are ints with no
				// range check in this method.
				if(setValue) {((AxisScaleBreakStyle)obj).MaxNumberOfBreaks = (int)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).MaxNumberOfBreaks, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).MaxNumberOfBreaks;
				}// CollapsibleSpaceThreshold
				if(propertyId == -5204) {
				if(setValue) {((AxisScaleBreakStyle)obj).CollapsibleSpaceThreshold = (int)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).CollapsibleSpaceThreshold, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).CollapsibleSpaceThreshold;
				}// Enabled
				if(propertyId == 23374) {
				if(setValue) {((AxisScaleBreakStyle)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).Enabled;
				}// BreakLineType
				if(propertyId == 870) {
				// BreakLineType enum under id 870.
				if(setValue) {((AxisScaleBreakStyle)obj).BreakLineType = (BreakLineType)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).BreakLineType, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).BreakLineType;
				}// Spacing
				if(propertyId == 7506) {
				// Spacing is a double under id 7506.
				if(setValue) {((AxisScaleBreakStyle)obj).Spacing = (double)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).Spacing, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).Spacing;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((AxisScaleBreakStyle)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).LineColor;
				}// LineWidth
				if(propertyId == -32097) {
				if(setValue) {((AxisScaleBreakStyle)obj).LineWidth = (int)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).LineWidth, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).LineWidth;
				}// LineStyle
				if(propertyId == 31758) {
				if(setValue) {((AxisScaleBreakStyle)obj).LineStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((AxisScaleBreakStyle)obj).LineStyle, propertyValue, binaryReader); return null;}
				return ((AxisScaleBreakStyle)obj).LineStyle;
				}// AxisDataView
						}
						// Data view objects returned by AxisScale.ScaleView.
						if(obj is AxisDataView)
			{
				// Position
				if(propertyId == -15060) {
				// Position and Size are doubles here, although other blocks cast the same ids to
				// ElementPosition, System.Drawing.Size or float.
				if(setValue) {((AxisDataView)obj).Position = (double)SerializerBase.ReadConvertValue(((AxisDataView)obj).Position, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).Position;
				}// Size
				if(propertyId == -23192) {
				if(setValue) {((AxisDataView)obj).Size = (double)SerializerBase.ReadConvertValue(((AxisDataView)obj).Size, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).Size;
				}// SizeType
				if(propertyId == 12616) {
				// Each size member has a paired DateTimeIntervalType: SizeType 12616, MinSizeType
				// -27192, SmallScrollSizeType 18992, SmallScrollMinSizeType -532. Each member is
				// decoded separately.
				if(setValue) {((AxisDataView)obj).SizeType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((AxisDataView)obj).SizeType, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).SizeType;
				}// MinSize
				if(propertyId == 30968) {
				if(setValue) {((AxisDataView)obj).MinSize = (double)SerializerBase.ReadConvertValue(((AxisDataView)obj).MinSize, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).MinSize;
				}// MinSizeType
				if(propertyId == -27192) {
				if(setValue) {((AxisDataView)obj).MinSizeType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((AxisDataView)obj).MinSizeType, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).MinSizeType;
				}// Zoomable
				if(propertyId == 25320) {
				// Zoomable is a bool under id 25320.
				if(setValue) {((AxisDataView)obj).Zoomable = (bool)SerializerBase.ReadConvertValue(((AxisDataView)obj).Zoomable, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).Zoomable;
				}// SmallScrollSize
				if(propertyId == 11504) {
				if(setValue) {((AxisDataView)obj).SmallScrollSize = (double)SerializerBase.ReadConvertValue(((AxisDataView)obj).SmallScrollSize, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).SmallScrollSize;
				}// SmallScrollSizeType
				if(propertyId == 18992) {
				if(setValue) {((AxisDataView)obj).SmallScrollSizeType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((AxisDataView)obj).SmallScrollSizeType, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).SmallScrollSizeType;
				}// SmallScrollMinSize
				if(propertyId == 20924) {
				if(setValue) {((AxisDataView)obj).SmallScrollMinSize = (double)SerializerBase.ReadConvertValue(((AxisDataView)obj).SmallScrollMinSize, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).SmallScrollMinSize;
				}// SmallScrollMinSizeType
				if(propertyId == -532) {
				if(setValue) {((AxisDataView)obj).SmallScrollMinSizeType = (DateTimeIntervalType)SerializerBase.ReadConvertValue(((AxisDataView)obj).SmallScrollMinSizeType, propertyValue, binaryReader); return null;}
				return ((AxisDataView)obj).SmallScrollMinSizeType;
				}// AxisScrollBar
						}
						// Scroll bar objects returned by AxisScale.ScrollBar.
						if(obj is AxisScrollBar)
			{
				// PositionInside
				if(propertyId == 12508) {
				// PositionInside is a bool under id 12508.
				if(setValue) {((AxisScrollBar)obj).PositionInside = (bool)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).PositionInside, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).PositionInside;
				}// Enabled
				if(propertyId == 23374) {
				if(setValue) {((AxisScrollBar)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).Enabled;
				}// Buttons
				if(propertyId == 14606) {
				// ScrollBarButtonStyle enum under id 14606.
				if(setValue) {((AxisScrollBar)obj).Buttons = (ScrollBarButtonStyle)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).Buttons, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).Buttons;
				}// Size
				if(propertyId == -23192) {
				// AxisScrollBar.Size is a double under the same id -23192 that is a float on
				// TickMark.
				if(setValue) {((AxisScrollBar)obj).Size = (double)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).Size, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).Size;
				}// ButtonColor
				if(propertyId == 26980) {
				if(setValue) {((AxisScrollBar)obj).ButtonColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).ButtonColor, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).ButtonColor;
				}// LineColor
				if(propertyId == -6776) {
				if(setValue) {((AxisScrollBar)obj).LineColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).LineColor, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).LineColor;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((AxisScrollBar)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((AxisScrollBar)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((AxisScrollBar)obj).BackColor;
				}// ChartArea3D
						}
						// Adds only Area3DStyle. For an object that also passes the earlier
						// ChartArea test, this id is not listed there and so reaches this block.
						if(obj is ChartArea3D)
			{
				// Area3DStyle
				if(propertyId == 31688) {
				// The current 3D style object is the template, and the result is cast to
				// ChartArea3DStyle.
				if(setValue) {((ChartArea3D)obj).Area3DStyle = (ChartArea3DStyle)SerializerBase.ReadConvertValue(((ChartArea3D)obj).Area3DStyle, propertyValue, binaryReader); return null;}
				return ((ChartArea3D)obj).Area3DStyle;
				}// ChartArea3DStyle
						}
						// 3D style objects returned by ChartArea3D.Area3DStyle. All ids here
						// appear only in this block.
						if(obj is ChartArea3DStyle)
			{
				// Enable3D
				if(propertyId == -15773) {
				// Enable3D (-15773), RightAngleAxes (11911) and Clustered (32544) are separate
				// bools.
				if(setValue) {((ChartArea3DStyle)obj).Enable3D = (bool)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).Enable3D, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).Enable3D;
				}// RightAngleAxes
				if(propertyId == 11911) {
				if(setValue) {((ChartArea3DStyle)obj).RightAngleAxes = (bool)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).RightAngleAxes, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).RightAngleAxes;
				}// Clustered
				if(propertyId == 32544) {
				if(setValue) {((ChartArea3DStyle)obj).Clustered = (bool)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).Clustered, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).Clustered;
				}// Light
				if(propertyId == -19995) {
				// LightStyle enum under id -19995.
				if(setValue) {((ChartArea3DStyle)obj).Light = (LightStyle)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).Light, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).Light;
				}// Perspective
				if(propertyId == -28257) {
				// Perspective, XAngle and YAngle are ints. This method makes no range check, so
				// any angle the decoder returns goes to the setters.
				if(setValue) {((ChartArea3DStyle)obj).Perspective = (int)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).Perspective, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).Perspective;
				}// XAngle
				if(propertyId == 30056) {
				if(setValue) {((ChartArea3DStyle)obj).XAngle = (int)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).XAngle, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).XAngle;
				}// YAngle
				if(propertyId == 13385) {
				if(setValue) {((ChartArea3DStyle)obj).YAngle = (int)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).YAngle, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).YAngle;
				}// WallWidth
				if(propertyId == -16441) {
				// WallWidth, PointDepth and PointGapDepth are ints under ids -16441, 22232 and
				// -11604.
				if(setValue) {((ChartArea3DStyle)obj).WallWidth = (int)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).WallWidth, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).WallWidth;
				}// PointDepth
				if(propertyId == 22232) {
				if(setValue) {((ChartArea3DStyle)obj).PointDepth = (int)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).PointDepth, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).PointDepth;
				}// PointGapDepth
				if(propertyId == -11604) {
				if(setValue) {((ChartArea3DStyle)obj).PointGapDepth = (int)SerializerBase.ReadConvertValue(((ChartArea3DStyle)obj).PointGapDepth, propertyValue, binaryReader); return null;}
				return ((ChartArea3DStyle)obj).PointGapDepth;
				}// ChartUI
						}
						// ChartUI objects returned by Chart.UI. ContextMenu and Toolbar return
						// objects handled in the next blocks.
						if(obj is ChartUI)
			{
				// ContextMenu
				if(propertyId == -28929) {
				// The current context menu object is the template, and the result is cast to
				// ContextMenuAttributes.
				if(setValue) {((ChartUI)obj).ContextMenu = (ContextMenuAttributes)SerializerBase.ReadConvertValue(((ChartUI)obj).ContextMenu, propertyValue, binaryReader); return null;}
				return ((ChartUI)obj).ContextMenu;
				}// Toolbar
				if(propertyId == 11450) {
				// The current toolbar object is the template, and the result is cast to
				// ToolbarAttributes.
				if(setValue) {((ChartUI)obj).Toolbar = (ToolbarAttributes)SerializerBase.ReadConvertValue(((ChartUI)obj).Toolbar, propertyValue, binaryReader); return null;}
				return ((ChartUI)obj).Toolbar;
				}// Commands
				if(propertyId == 24385) {
				// Commands is read-only. Its elements are handled by the Command block at the end.
				if(!setValue) {return ((ChartUI)obj).Commands;} //  Read only member
				}// ContextMenuAttributes
						}
						if(obj is ContextMenuAttributes)
			{
				// Enabled
				if(propertyId == 23374) {
				// Enabled is a bool under the shared id 23374.
				if(setValue) {((ContextMenuAttributes)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((ContextMenuAttributes)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((ContextMenuAttributes)obj).Enabled;
				}// Items
				if(propertyId == 29709) {
				// Id 29709 is a read-only Items member on both ContextMenuAttributes and
				// ToolbarAttributes.
				if(!setValue) {return ((ContextMenuAttributes)obj).Items;} //  Read only member
				}// CommandUIItem
						}
						// Command items listed by the menu and toolbar. CommandName and Parameters
						// are their only ids.
						if(obj is CommandUIItem)
			{
				// CommandName
				if(propertyId == 15003) {
				// CommandName is a string. This method does not check it against the existing
				// commands.
				if(setValue) {((CommandUIItem)obj).CommandName = (string)SerializerBase.ReadConvertValue(((CommandUIItem)obj).CommandName, propertyValue, binaryReader); return null;}
				return ((CommandUIItem)obj).CommandName;
				}// Parameters
				if(propertyId == -19373) {
				// Id -19373 is Parameters, a string, on CommandUIItem and Command.
				if(setValue) {((CommandUIItem)obj).Parameters = (string)SerializerBase.ReadConvertValue(((CommandUIItem)obj).Parameters, propertyValue, binaryReader); return null;}
				return ((CommandUIItem)obj).Parameters;
				}// ToolbarAttributes
						}
						// Toolbar objects returned by ChartUI.Toolbar. Several appearance ids
						// match the Legend and ChartArea blocks.
						if(obj is ToolbarAttributes)
			{
				// Enabled
				if(propertyId == 23374) {
				if(setValue) {((ToolbarAttributes)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).Enabled;
				}// AllowMouseMoving
				if(propertyId == 31561) {
				// AllowMouseMoving is a bool under id 31561.
				if(setValue) {((ToolbarAttributes)obj).AllowMouseMoving = (bool)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).AllowMouseMoving, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).AllowMouseMoving;
				}// Items
				if(propertyId == 29709) {
				// Same read-only Items id 29709 as ContextMenuAttributes.
				if(!setValue) {return ((ToolbarAttributes)obj).Items;} //  Read only member
				}// Docking
				if(propertyId == 18484) {
				// ToolbarDocking enum under the shared Docking id 18484.
				if(setValue) {((ToolbarAttributes)obj).Docking = (ToolbarDocking)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).Docking, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).Docking;
				}// Placement
				if(propertyId == -26242) {
				// ToolbarPlacement enum under id -26242.
				if(setValue) {((ToolbarAttributes)obj).Placement = (ToolbarPlacement)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).Placement, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).Placement;
				}// Position
				if(propertyId == -15060) {
				// Position is an ElementPosition here, as on Legend, Title and ChartArea.
				if(setValue) {((ToolbarAttributes)obj).Position = (ElementPosition)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).Position, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).Position;
				}// BorderSkin
				if(propertyId == 12554) {
				// Same id 12554 and BorderSkinAttributes cast as Chart and Border3DAnnotation.
				if(setValue) {((ToolbarAttributes)obj).BorderSkin = (BorderSkinAttributes)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).BorderSkin, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).BorderSkin;
				}// BackColor
				if(propertyId == 10821) {
				if(setValue) {((ToolbarAttributes)obj).BackColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).BackColor, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).BackColor;
				}// BorderColor
				if(propertyId == -9302) {
				if(setValue) {((ToolbarAttributes)obj).BorderColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).BorderColor, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).BorderColor;
				}// BorderWidth
				if(propertyId == -21947) {
				if(setValue) {((ToolbarAttributes)obj).BorderWidth = (int)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).BorderWidth, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).BorderWidth;
				}// BorderStyle
				if(propertyId == -11212) {
				if(setValue) {((ToolbarAttributes)obj).BorderStyle = (ChartDashStyle)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).BorderStyle, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).BorderStyle;
				}// ShadowColor
				if(propertyId == 29428) {
				if(setValue) {((ToolbarAttributes)obj).ShadowColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).ShadowColor, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).ShadowColor;
				}// ShadowOffset
				if(propertyId == -9786) {
				if(setValue) {((ToolbarAttributes)obj).ShadowOffset = (int)SerializerBase.ReadConvertValue(((ToolbarAttributes)obj).ShadowOffset, propertyValue, binaryReader); return null;}
				return ((ToolbarAttributes)obj).ShadowOffset;
				}// Command
						}
						// Command objects from ChartUI.Commands and from the read-only SubCommands
						// member of a Command.
						if(obj is Command)
			{
				// CommandType
				if(propertyId == 30736) {
				// ChartCommandType enum under id 30736.
				if(setValue) {((Command)obj).CommandType = (ChartCommandType)SerializerBase.ReadConvertValue(((Command)obj).CommandType, propertyValue, binaryReader); return null;}
				return ((Command)obj).CommandType;
				}// SubCommands
				if(propertyId == -9397) {
				// SubCommands is read-only and is answered only on reads.
				if(!setValue) {return ((Command)obj).SubCommands;} //  Read only member
				}// CommandID
				if(propertyId == 17633) {
				// CommandID (17633), ToggleGroupID (-9249) and Index (12389) are ints. This method
				// does not check them for uniqueness or range.
				if(setValue) {((Command)obj).CommandID = (int)SerializerBase.ReadConvertValue(((Command)obj).CommandID, propertyValue, binaryReader); return null;}
				return ((Command)obj).CommandID;
				}// ToggleGroupID
				if(propertyId == -9249) {
				if(setValue) {((Command)obj).ToggleGroupID = (int)SerializerBase.ReadConvertValue(((Command)obj).ToggleGroupID, propertyValue, binaryReader); return null;}
				return ((Command)obj).ToggleGroupID;
				}// Index
				if(propertyId == 12389) {
				if(setValue) {((Command)obj).Index = (int)SerializerBase.ReadConvertValue(((Command)obj).Index, propertyValue, binaryReader); return null;}
				return ((Command)obj).Index;
				}// Text
				if(propertyId == -12192) {
				if(setValue) {((Command)obj).Text = (string)SerializerBase.ReadConvertValue(((Command)obj).Text, propertyValue, binaryReader); return null;}
				return ((Command)obj).Text;
				}// Description
				if(propertyId == 27065) {
				// Description is a string under id 27065.
				if(setValue) {((Command)obj).Description = (string)SerializerBase.ReadConvertValue(((Command)obj).Description, propertyValue, binaryReader); return null;}
				return ((Command)obj).Description;
				}// Visible
				if(propertyId == 28089) {
				if(setValue) {((Command)obj).Visible = (bool)SerializerBase.ReadConvertValue(((Command)obj).Visible, propertyValue, binaryReader); return null;}
				return ((Command)obj).Visible;
				}// Enabled
				if(propertyId == 23374) {
				if(setValue) {((Command)obj).Enabled = (bool)SerializerBase.ReadConvertValue(((Command)obj).Enabled, propertyValue, binaryReader); return null;}
				return ((Command)obj).Enabled;
				}// Image
				if(propertyId == -24468) {
				// Command.Image is a string under the shared id -24468.
				if(setValue) {((Command)obj).Image = (string)SerializerBase.ReadConvertValue(((Command)obj).Image, propertyValue, binaryReader); return null;}
				return ((Command)obj).Image;
				}// ImageTranspColor
				if(propertyId == -9707) {
				if(setValue) {((Command)obj).ImageTranspColor = (System.Drawing.Color)SerializerBase.ReadConvertValue(((Command)obj).ImageTranspColor, propertyValue, binaryReader); return null;}
				return ((Command)obj).ImageTranspColor;
				}// Shortcut
				if(propertyId == -27323) {
				// Shortcut is the System.Windows.Forms.Shortcut enum, unboxed from the decoder's
				// result.
				if(setValue) {((Command)obj).Shortcut = (System.Windows.Forms.Shortcut)SerializerBase.ReadConvertValue(((Command)obj).Shortcut, propertyValue, binaryReader); return null;}
				return ((Command)obj).Shortcut;
				}// Toggled
				if(propertyId == -8223) {
				// Toggled is a bool under id -8223.
				if(setValue) {((Command)obj).Toggled = (bool)SerializerBase.ReadConvertValue(((Command)obj).Toggled, propertyValue, binaryReader); return null;}
				return ((Command)obj).Toggled;
				}// Parameters
				if(propertyId == -19373) {
				if(setValue) {((Command)obj).Parameters = (string)SerializerBase.ReadConvertValue(((Command)obj).Parameters, propertyValue, binaryReader); return null;}
				return ((Command)obj).Parameters;
				}// ToggleStyle
				if(propertyId == -30826) {
				// ToggleStyle enum under id -30826.
				if(setValue) {((Command)obj).ToggleStyle = (ToggleStyle)SerializerBase.ReadConvertValue(((Command)obj).ToggleStyle, propertyValue, binaryReader); return null;}
				return ((Command)obj).ToggleStyle;
				}// UseLastSubCommand
				if(propertyId == 5233) {
				// UseLastSubCommand is a bool under id 5233.
				if(setValue) {((Command)obj).UseLastSubCommand = (bool)SerializerBase.ReadConvertValue(((Command)obj).UseLastSubCommand, propertyValue, binaryReader); return null;}
				return ((Command)obj).UseLastSubCommand;
				}// SupportedElements
				if(propertyId == -3352) {
				// ContextElementType enum under id -3352.
				if(setValue) {((Command)obj).SupportedElements = (ContextElementType)SerializerBase.ReadConvertValue(((Command)obj).SupportedElements, propertyValue, binaryReader); return null;}
				return ((Command)obj).SupportedElements;
				}// PopupStyle
				if(propertyId == -15764) {
				// CommandPopupStyle enum under id -15764; this is the last id test in the method.
				if(setValue) {((Command)obj).PopupStyle = (CommandPopupStyle)SerializerBase.ReadConvertValue(((Command)obj).PopupStyle, propertyValue, binaryReader); return null;}
				return ((Command)obj).PopupStyle;
				}
				}
						// Only calls that no block consumed reach this point: an unknown id, an id
						// whose is test failed, or a write aimed at a read-only member. Reads of
						// an id not listed for the object fall past this test to the null return.
						if(setValue)
			{
				// The message includes the runtime type of obj. If obj is null, every is test was
				// false, so this line is reached on a write and obj.GetType() throws
				// NullReferenceException before the InvalidOperationException is created.
				throw (new InvalidOperationException("Can't serialize object of type "+obj.GetType()));
			}
			// A read with an id that no block lists returns null. A successful write also returns
			// null, and so can a getter whose value is null, so the result alone does not show
			// whether the id was found.
			return null;

		}

		#endregion
	} // class SmartClientSerializerHelper
} // Dundas.Charting.WinControl.Utilities
