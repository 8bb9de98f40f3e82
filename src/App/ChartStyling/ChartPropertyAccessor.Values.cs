using System;
using System.Drawing;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using Dundas.Charting.WinControl;

namespace App.ChartStyling
{
	/// <summary>
	/// Reads and writes chart element properties identified by a numeric key.
	/// </summary>
	internal partial class ChartPropertyAccessor
	{
	#region Chart

		/// <summary>
		/// Gets or sets the property value.
		/// </summary>
		/// <param name="obj">Chart object.</param>
		/// <param name="componentName">Component name.</param>
		/// <param name="set">True if it should be set, false otherwise.</param>
		/// <param name="value">Value to set.</param>
		/// <param name="serializer">Serializer to convert value.</param>
		/// <returns>Value to retrieve.</returns>
		internal static object AccessProperty(object obj, short componentName, bool set, string value, BinaryReader serializer)
		{
			// Only writes set this flag. Reads return straight from the matching branch, so on a
			// read it stays false and simply lets every later type check run.
			bool handled = false;
			#region IChartType
			// The type blocks are tried one after another, not as an if/else chain. Once a write
			// succeeds, the flag stops any later block from writing the same key again. The blocks
			// are also not exclusive of each other, so their order decides which property a key
			// reaches on an object that passes more than one type test.
			if(!handled && obj is Chart)
			{
				// Each write hands the converter the property's current value, which tells it the
				// target type. The result is then cast or unboxed to that exact type, so a
				// converter that returns any other type fails with an invalid cast before the
				// property is touched.
				if(componentName == -4213)
				{
					if(set)
					{
						((Chart)obj).PaletteCustomColors = (System.Drawing.Color[])SerializationHost.ReadConvertValue(((Chart)obj).PaletteCustomColors, value, serializer);
						handled = true;
					}
//*** Get chart array colors
					if(!set)
						return ((Chart)obj).PaletteCustomColors;
				}
			}
			#endregion
			#region MiscelaniousProperties
			// The Chart properties are split over several blocks of the same shape. Keys 18054,
			// 10821, -1905, -12312, 32523, -18821, 9060, 17734, 3008, -1488 and 11810 also appear
			// under other element types, where they reach that type's property of the same name.
			if(!handled && obj is Chart)
			{
				if(componentName == -20972)
				{
					if(set)
					{
						((Chart)obj).SuppressExceptions = (bool)SerializationHost.ReadConvertValue(((Chart)obj).SuppressExceptions, value, serializer);
						handled = true;
					}
//*** Get suppress exceptions value
					if(!set)
						return ((Chart)obj).SuppressExceptions;
				}
			}
			#endregion
			#region ImagesCollection
			// This key is read-only. A write with it leaves the flag false and ends in the
			// exception at the bottom of the method.
			if(!handled && obj is Chart)
			{
				if(componentName == -21251)
				{
//*** Get images collection
					if(!set)
						return ((Chart)obj).Images;
				}
			}
			#endregion
			#region SeriesCollection
			// Read-only, like the other collection keys. The live collection is returned, not a
			// copy made here, so callers change the chart's series directly.
			if(!handled && obj is Chart)
			{
				if(componentName == -6742)
				{
//*** Get series collection
					if(!set)
						return ((Chart)obj).Series;
				}
			}
			#endregion
			#region LegendsCollection
			// Read-only collection key. A write with it falls through to the exception at the end.
			if(!handled && obj is Chart)
			{
				if(componentName == 29637)
				{
//*** Get legend collection
					if(!set)
						return ((Chart)obj).Legends;
				}
			}
			#endregion
			#region TitlesCollection
			// Read-only collection key. A write with it falls through to the exception at the end.
			if(!handled && obj is Chart)
			{
				if(componentName == 2434)
				{
//*** Get titles collection
					if(!set)
						return ((Chart)obj).Titles;
				}
			}
			#endregion
			#region ColorPalette
			// Key 18054 means Palette on both Chart and Series. Which one is reached depends only
			// on the runtime type of the object.
			if(!handled && obj is Chart)
			{
				if(componentName == 18054)
				{
					if(set)
					{
						((Chart)obj).Palette = (ChartColorPalette)SerializationHost.ReadConvertValue(((Chart)obj).Palette, value, serializer);
						handled = true;
					}
//*** Get chart color palette
					if(!set)
						return ((Chart)obj).Palette;
				}
			}
			#endregion
			#region AntiAliasingEnum
			if(!handled && obj is Chart)
			{
				if(componentName == -5351)
				{
					if(set)
					{
						((Chart)obj).AntiAliasing = (AntiAliasing)SerializationHost.ReadConvertValue(((Chart)obj).AntiAliasing, value, serializer);
						handled = true;
					}
//*** Get antialiasing value
					if(!set)
						return ((Chart)obj).AntiAliasing;
				}
			}
			#endregion
			#region TextAntiAliasingQualityEnum
			if(!handled && obj is Chart)
			{
				if(componentName == -17249)
				{
					if(set)
					{
						((Chart)obj).TextAntiAliasingQuality = (TextAntiAliasingQuality)SerializationHost.ReadConvertValue(((Chart)obj).TextAntiAliasingQuality, value, serializer);
						handled = true;
					}
//*** Get text antialiasing quality value
					if(!set)
						return ((Chart)obj).TextAntiAliasingQuality;
				}
			}
			#endregion
			#region SoftShadows
			if(!handled && obj is Chart)
			{
				if(componentName == -12076)
				{
					if(set)
					{
						((Chart)obj).SoftShadows = (bool)SerializationHost.ReadConvertValue(((Chart)obj).SoftShadows, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).SoftShadows;
				}
			}
			#endregion
			#region ChartAreaCollection
			// Read-only collection key. A write with it falls through to the exception at the end.
			if(!handled && obj is Chart)
			{
				if(componentName == 30401)
				{
					if(!set)
						return ((Chart)obj).ChartAreas;
				}
			}
			#endregion
			#region CommonElements
			// The branches in this block follow each other without else. A key matches at most one
			// of them, because each compares against a different constant.
			if(!handled && obj is Chart)
			{
				if(componentName == 10821)
				{
					if(set)
					{
						((Chart)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).BackColor, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).BackColor;
				}
				if(componentName == -21704)
				{
					if(set)
					{
						((Chart)obj).ForeColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).ForeColor, value, serializer);
						handled = true;
					}
//*** Get fore color
					if(!set)
						return ((Chart)obj).ForeColor;
				}
				if(componentName == -486)
				{
					if(set)
					{
						((Chart)obj).UnusedColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).UnusedColor, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).UnusedColor;
				}
				// Key -23192 converts to a different type on each element: Size here, float on
				// TickMark, and double on AxisDataView and AxisScrollBar. The same text can
				// therefore parse on one element and fail on another.
				if(componentName == -23192)
				{
					if(set)
					{
						((Chart)obj).Size = (Size)SerializationHost.ReadConvertValue(((Chart)obj).Size, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).Size;
				}
				// On Chart, key -1905 is a string title. Here it pairs with -22105 for the title
				// color, while Legend, Axis and StripLine use 332 for their title colors.
				if(componentName == -1905)
				{
					if(set)
					{
						((Chart)obj).Title = (string)SerializationHost.ReadConvertValue(((Chart)obj).Title, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).Title;
				}
				if(componentName == -22105)
				{
					if(set)
					{
						((Chart)obj).TitleFontColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).TitleFontColor, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).TitleFontColor;
				}
				if(componentName == -12312)
				{
					if(set)
					{
						((Chart)obj).TitleFont = (Font)SerializationHost.ReadConvertValue(((Chart)obj).TitleFont, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).TitleFont;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((Chart)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((Chart)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Get back hatch style
					if(!set)
						return ((Chart)obj).BackHatchStyle;
				}
				if(componentName == -18821)
				{
					if(set)
					{
						((Chart)obj).BackImage = (string)SerializationHost.ReadConvertValue(((Chart)obj).BackImage, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).BackImage;
				}
				if(componentName == 9060)
				{
					if(set)
					{
						((Chart)obj).BackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((Chart)obj).BackImageMode, value, serializer);
						handled = true;
					}
//*** Get background image mode
					if(!set)
						return ((Chart)obj).BackImageMode;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((Chart)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the background image.
					if(!set)
						return ((Chart)obj).BackImageTranspColor;
				}
				if(componentName == 3008)
				{
					if(set)
					{
						((Chart)obj).BackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((Chart)obj).BackImageAlign, value, serializer);
						handled = true;
					}
//*** Gets or sets the alignment of the background image.
					if(!set)
						return ((Chart)obj).BackImageAlign;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((Chart)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((Chart)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient type.
					if(!set)
						return ((Chart)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((Chart)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient end color.
					if(!set)
						return ((Chart)obj).BackGradientEndColor;
				}
				if(componentName == -15368)
				{
					if(set)
					{
						((Chart)obj).BorderLineColor = (Color)SerializationHost.ReadConvertValue(((Chart)obj).BorderLineColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color of the chart border.
					if(!set)
						return ((Chart)obj).BorderLineColor;
				}
				if(componentName == 383)
				{
					if(set)
					{
						((Chart)obj).BorderLineWidth = (int)SerializationHost.ReadConvertValue(((Chart)obj).BorderLineWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the width of the chart border.
					if(!set)
						return ((Chart)obj).BorderLineWidth;
				}
				if(componentName == -6034)
				{
					if(set)
					{
						((Chart)obj).BorderLineStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((Chart)obj).BorderLineStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the line style of the chart border.
					if(!set)
						return ((Chart)obj).BorderLineStyle;
				}
				// The whole border-skin object is replaced with the converted value. Its
				// individual fields are reached through the BorderSkinAttributes block further
				// down, by passing that object itself.
				if(componentName == 12554)
				{
					if(set)
					{
						((Chart)obj).BorderSkinAttributes = (BorderSkinAttributes)SerializationHost.ReadConvertValue(((Chart)obj).BorderSkinAttributes, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Chart)obj).BorderSkinAttributes;
				}
				if(componentName == 4006)
				{
					if(set)
					{
						((Chart)obj).BuildNumber = (string)SerializationHost.ReadConvertValue(((Chart)obj).BuildNumber, value, serializer);
						handled = true;
					}
//*** Gets or sets the build version number.
					if(!set)
						return ((Chart)obj).BuildNumber;
				}
			}
			#endregion
			#region NamedImage
			// Key 21674 is Name on every element type that has one. Only the runtime type of the
			// object picks which Name is written.
			if(!handled && obj is NamedImage)
			{
				if(componentName == 21674)
				{
					if(set)
					{
						((NamedImage)obj).Name = (string)SerializationHost.ReadConvertValue(((NamedImage)obj).Name, value, serializer);
						handled = true;
					}
//*** Get the name of the image
					if(!set)
						return ((NamedImage)obj).Name;
				}
				// Key -24468 holds an Image object here, but a string file name on LegendItem,
				// LegendCell and CustomLabel.
				if(componentName == -24468)
				{
					if(set)
					{
                        // NamedImage.Image can be unset, so it cannot serve as the type template.
                        // A throwaway 1x1 bitmap stands in for it, and it is disposed as soon as
                        // conversion returns, so the converted image must not depend on that
                        // bitmap.
                        using (Image image = new Bitmap(1, 1))
                        {
                            ((NamedImage)obj).Image = (Image)SerializationHost.ReadConvertValue(image, value, serializer);
                        }

						handled = true;
					}
//*** Image
					if(!set)
						return ((NamedImage)obj).Image;
				}
			}
			#endregion
			#region ISeries
			// Series has no Color or border keys in this block. Those appearance keys are reached
			// only through objects that pass the DataPointAttributes test below.
			if(!handled && obj is Series)
			{
				if(componentName == 21674)
				{
					if(set)
					{
						((Series)obj).Name = (string)SerializationHost.ReadConvertValue(((Series)obj).Name, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Series)obj).Name;
				}
				if(componentName == -7778)
				{
					if(set)
					{
						((Series)obj).ValueMemberX = (string)SerializationHost.ReadConvertValue(((Series)obj).ValueMemberX, value, serializer);
						handled = true;
					}
//*** Gets or sets the name or names of the columns that provide x-values
//*** for data points.
					if(!set)
						return ((Series)obj).ValueMemberX;
				}
				if(componentName == 5006)
				{
					if(set)
					{
						((Series)obj).ValueMembersY = (string)SerializationHost.ReadConvertValue(((Series)obj).ValueMembersY, value, serializer);
						handled = true;
					}
//*** Gets or sets the name or names of the columns that provide y-values
//*** for charts.
					if(!set)
						return ((Series)obj).ValueMembersY;
				}
				if(componentName == -30864)
				{
					if(set)
					{
						((Series)obj).Legend = (string)SerializationHost.ReadConvertValue(((Series)obj).Legend, value, serializer);
						handled = true;
					}
//*** Gets or sets the name of the chart legend that the series is docked to
//*** by default.
					if(!set)
						return ((Series)obj).Legend;
				}
				if(componentName == 21346)
				{
					if(set)
					{
						((Series)obj).XValueType = (ChartValueTypes)SerializationHost.ReadConvertValue(((Series)obj).XValueType, value, serializer);
						handled = true;
					}
//*** Gets or sets the data type of x-values in the current data series.
					if(!set)
						return ((Series)obj).XValueType;
				}
				if(componentName == 18403)
				{
					if(set)
					{
						((Series)obj).XValueIndexed = (bool)SerializationHost.ReadConvertValue(((Series)obj).XValueIndexed, value, serializer);
						handled = true;
					}
//*** Specifies that x-values are treated as indexed, making charts look the
//*** same even if they have different ranges of x-axis values.
					if(!set)
						return ((Series)obj).XValueIndexed;
				}
				if(componentName == -28093)
				{
					if(set)
					{
						((Series)obj).YValueType = (ChartValueTypes)SerializationHost.ReadConvertValue(((Series)obj).YValueType, value, serializer);
						handled = true;
					}
//*** Gets or sets the data type of y-values in the current data series.
					if(!set)
						return ((Series)obj).YValueType;
				}
				if(componentName == -3059)
				{
					if(set)
					{
						((Series)obj).YValuesPerPoint = (int)SerializationHost.ReadConvertValue(((Series)obj).YValuesPerPoint, value, serializer);
						handled = true;
					}
//*** Gets or sets the number of y-values for each data point in the current
//*** data series.
					if(!set)
						return ((Series)obj).YValuesPerPoint;
				}
				// The live points collection is returned. The key is read-only, so a write ends in
				// the exception.
				if(componentName == -11322)
				{
//*** Get data point collection
					if(!set)
						return ((Series)obj).Points;
				}
				if(componentName == 22601)
				{
					if(set)
					{
						((Series)obj).EmptyPointStyle = (DataPointAttributes)SerializationHost.ReadConvertValue(((Series)obj).EmptyPointStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the style for the empty data point in the current data series.
					if(!set)
						return ((Series)obj).EmptyPointStyle;
				}
				if(componentName == 18054)
				{
					if(set)
					{
						((Series)obj).Palette = (ChartColorPalette)SerializationHost.ReadConvertValue(((Series)obj).Palette, value, serializer);
						handled = true;
					}
//*** Gets or sets the one of the predefined color palettes, or custom defined.
					if(!set)
						return ((Series)obj).Palette;
				}
				if(componentName == -26519)
				{
					if(set)
					{
						((Series)obj).MarkerStep = (int)SerializationHost.ReadConvertValue(((Series)obj).MarkerStep, value, serializer);
						handled = true;
					}
//*** Gets or sets the step between markers showed for the Series. Zero means
//*** "no markers should be displayed" and one means "all the points". Two means
//*** "each second point" and so on.
					if(!set)
						return ((Series)obj).MarkerStep;
				}
				if(componentName == -9786)
				{
					if(set)
					{
						((Series)obj).ShadowOffset = (int)SerializationHost.ReadConvertValue(((Series)obj).ShadowOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow offset in points
					if(!set)
						return ((Series)obj).ShadowOffset;
				}
				if(componentName == 29428)
				{
					if(set)
					{
						((Series)obj).ShadowColor = (Color)SerializationHost.ReadConvertValue(((Series)obj).ShadowColor, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow color
					if(!set)
						return ((Series)obj).ShadowColor;
				}
				if(componentName == 1784)
				{
					if(set)
					{
						((Series)obj).XAxisType = (AxisType)SerializationHost.ReadConvertValue(((Series)obj).XAxisType, value, serializer);
						handled = true;
					}
//*** Gets or sets X axis type
					if(!set)
						return ((Series)obj).XAxisType;
				}
				if(componentName == -2183)
				{
					if(set)
					{
						((Series)obj).YAxisType = (AxisType)SerializationHost.ReadConvertValue(((Series)obj).YAxisType, value, serializer);
						handled = true;
					}
//*** Gets or sets Y axis type
					if(!set)
						return ((Series)obj).YAxisType;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((Series)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((Series)obj).Enabled, value, serializer);
						handled = true;
					}
//*** Gets or sets enabled
					if(!set)
						return ((Series)obj).Enabled;
				}
				// ChartType is a string here, not an enum, so any text is accepted at this point
				// and is checked only by the Series property itself.
				if(componentName == 28227)
				{
					if(set)
					{
						((Series)obj).ChartType = (string)SerializationHost.ReadConvertValue(((Series)obj).ChartType, value, serializer);
						handled = true;
					}
//*** Gets or sets chart type
					if(!set)
						return ((Series)obj).ChartType;
				}
				if(componentName == -28848)
				{
					if(set)
					{
						((Series)obj).ChartArea = (string)SerializationHost.ReadConvertValue(((Series)obj).ChartArea, value, serializer);
						handled = true;
					}
//*** Gets or sets chart area name
					if(!set)
						return ((Series)obj).ChartArea;
				}
				if(componentName == -25710)
				{
					if(set)
					{
						((Series)obj).AxisLabel = (string)SerializationHost.ReadConvertValue(((Series)obj).AxisLabel, value, serializer);
						handled = true;
					}
//*** Gets or sets axis label
					if(!set)
						return ((Series)obj).AxisLabel;
				}
			}
			#endregion
			#region IDataPoint
			// Only X, Y values and Empty are handled here. The appearance keys of a point go
			// through the DataPointAttributes block, which is reached only if this block did not
			// already handle a write.
			if(!handled && obj is DataPoint)
			{
				if(componentName == -2014)
				{
					if(set)
					{
						((DataPoint)obj).XValue = (double)SerializationHost.ReadConvertValue(((DataPoint)obj).XValue, value, serializer);
						handled = true;
					}
//*** Gets or sets point x-value.
					if(!set)
						return ((DataPoint)obj).XValue;
				}
				// The whole y-value array is replaced, and its length comes from the converted
				// text. This code does not check it against YValuesPerPoint.
				if(componentName == 26130)
				{
					if(set)
					{
						((DataPoint)obj).YValues = (double[])SerializationHost.ReadConvertValue(((DataPoint)obj).YValues, value, serializer);
						handled = true;
					}
//*** Gets or sets contains an object array that represents the y-values of
//*** the data point series.
					if(!set)
						return ((DataPoint)obj).YValues;
				}
				if(componentName == -6054)
				{
					if(set)
					{
						((DataPoint)obj).Empty = (bool)SerializationHost.ReadConvertValue(((DataPoint)obj).Empty, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the point is empty.
					if(!set)
						return ((DataPoint)obj).Empty;
				}
			}
			#endregion
			#region IDataPointAttributes
			// Key -25710 (AxisLabel) also appears on Series. A Series object never reaches this
			// block unless it also passes this type test.
			if(!handled && obj is DataPointAttributes)
			{
				if(componentName == -339)
				{
					if(set)
					{
						((DataPointAttributes)obj).Label = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).Label, value, serializer);
						handled = true;
					}
					if(!set)
						return ((DataPointAttributes)obj).Label;
				}
				if(componentName == -25710)
				{
					if(set)
					{
						((DataPointAttributes)obj).AxisLabel = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).AxisLabel, value, serializer);
						handled = true;
					}
//*** Gets or sets a lable string that is different than Point1, Point2, etc.
					if(!set)
						return ((DataPointAttributes)obj).AxisLabel;
				}
				if(componentName == -24298)
				{
					if(set)
					{
						((DataPointAttributes)obj).LabelFormat = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LabelFormat, value, serializer);
						handled = true;
					}
//*** Gets or sets a label format string which is used when the value is converted
//*** to text.
					if(!set)
						return ((DataPointAttributes)obj).LabelFormat;
				}
				if(componentName == 26265)
				{
					if(set)
					{
						((DataPointAttributes)obj).ShowLabelAsValue = (bool)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).ShowLabelAsValue, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the point's value is used for the
//*** chart data point label.
					if(!set)
						return ((DataPointAttributes)obj).ShowLabelAsValue;
				}
				if(componentName == -4670)
				{
					if(set)
					{
						((DataPointAttributes)obj).Color = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).Color, value, serializer);
						handled = true;
					}
//*** Gets or sets the color of the point.
					if(!set)
						return ((DataPointAttributes)obj).Color;
				}
				if(componentName == -9302)
				{
					if(set)
					{
						((DataPointAttributes)obj).BorderColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the point's border color.
					if(!set)
						return ((DataPointAttributes)obj).BorderColor;
				}
				if(componentName == -11212)
				{
					if(set)
					{
						((DataPointAttributes)obj).BorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BorderStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating the style of the point's border.
					if(!set)
						return ((DataPointAttributes)obj).BorderStyle;
				}
				if(componentName == -21947)
				{
					if(set)
					{
						((DataPointAttributes)obj).BorderWidth = (int)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating the width of the point's border.
					if(!set)
						return ((DataPointAttributes)obj).BorderWidth;
				}
				if(componentName == -18821)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackImage = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackImage, value, serializer);
						handled = true;
					}
//*** Gets or sets point background image file name.
					if(!set)
						return ((DataPointAttributes)obj).BackImage;
				}
				if(componentName == 9060)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackImageMode, value, serializer);
						handled = true;
					}
//*** Gets or sets the background image mode.
					if(!set)
						return ((DataPointAttributes)obj).BackImageMode;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the transperent color of the background image.
					if(!set)
						return ((DataPointAttributes)obj).BackImageTranspColor;
				}
				if(componentName == 3008)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackImageAlign, value, serializer);
						handled = true;
					}
//*** Gets or sets the alignment of the point's background image.
					if(!set)
						return ((DataPointAttributes)obj).BackImageAlign;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the type of point's background gradient.
					if(!set)
						return ((DataPointAttributes)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets point background gradient end color.
					if(!set)
						return ((DataPointAttributes)obj).BackGradientEndColor;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((DataPointAttributes)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the hatch style of the point's background.
					if(!set)
						return ((DataPointAttributes)obj).BackHatchStyle;
				}
				if(componentName == 11358)
				{
					if(set)
					{
						((DataPointAttributes)obj).Font = (Font)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).Font, value, serializer);
						handled = true;
					}
//*** Gets or sets the font of the data point label text.
					if(!set)
						return ((DataPointAttributes)obj).Font;
				}
				if(componentName == -10723)
				{
					if(set)
					{
						((DataPointAttributes)obj).FontColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).FontColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the font color of the data point's label text.
					if(!set)
						return ((DataPointAttributes)obj).FontColor;
				}
				if(componentName == -6039)
				{
					if(set)
					{
						((DataPointAttributes)obj).FontAngle = (int)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).FontAngle, value, serializer);
						handled = true;
					}
//*** Gets or sets the angle of a data point label text.
					if(!set)
						return ((DataPointAttributes)obj).FontAngle;
				}
				if(componentName == -2746)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerStyle = (MarkerStyle)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the point's marker style.
					if(!set)
						return ((DataPointAttributes)obj).MarkerStyle;
				}
				if(componentName == -202)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerSize = (int)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerSize, value, serializer);
						handled = true;
					}
//*** Gets or sets the size of the symbol which is used to mark points on a
//*** chart area.
					if(!set)
						return ((DataPointAttributes)obj).MarkerSize;
				}
				if(componentName == -7178)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerImage = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerImage, value, serializer);
						handled = true;
					}
//*** Gets or sets the image file name which can be use as a marker in chart
//*** areas where markers are displayed at each point.
					if(!set)
						return ((DataPointAttributes)obj).MarkerImage;
				}
				if(componentName == -31005)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerImageTranspColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the marker image.
					if(!set)
						return ((DataPointAttributes)obj).MarkerImageTranspColor;
				}
				if(componentName == -16176)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color to use to mark data points on a chart area.
					if(!set)
						return ((DataPointAttributes)obj).MarkerColor;
				}
				if(componentName == 17848)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerBorderColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerBorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color to mark border of the data points on a chart area.
					if(!set)
						return ((DataPointAttributes)obj).MarkerBorderColor;
				}
				if(componentName == -7345)
				{
					if(set)
					{
						((DataPointAttributes)obj).MarkerBorderWidth = (int)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).MarkerBorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the width parameter which is used to mark data points on a
//*** chart area.
					if(!set)
						return ((DataPointAttributes)obj).MarkerBorderWidth;
				}
				if(componentName == 18073)
				{
					if(set)
					{
						((DataPointAttributes)obj).CustomAttributes = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).CustomAttributes, value, serializer);
						handled = true;
					}
//*** Gets or sets the custom parameter.
					if(!set)
						return ((DataPointAttributes)obj).CustomAttributes;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((DataPointAttributes)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets point tooltip.
					if(!set)
						return ((DataPointAttributes)obj).ToolTip;
				}
				if(componentName == 24792)
				{
					if(set)
					{
						((DataPointAttributes)obj).ShowInLegend = (bool)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).ShowInLegend, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the current point is displayed
//*** in the legend.
					if(!set)
						return ((DataPointAttributes)obj).ShowInLegend;
				}
				if(componentName == 16973)
				{
					if(set)
					{
						((DataPointAttributes)obj).LegendText = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LegendText, value, serializer);
						handled = true;
					}
//*** Gets or sets point legend text that represent this point in the legend.
					if(!set)
						return ((DataPointAttributes)obj).LegendText;
				}
				if(componentName == -16309)
				{
					if(set)
					{
						((DataPointAttributes)obj).LegendToolTip = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LegendToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets point tooltip for the legend.
					if(!set)
						return ((DataPointAttributes)obj).LegendToolTip;
				}
				if(componentName == -19279)
				{
					if(set)
					{
						((DataPointAttributes)obj).LabelBackColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LabelBackColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the data point label background color.
					if(!set)
						return ((DataPointAttributes)obj).LabelBackColor;
				}
				if(componentName == -2030)
				{
					if(set)
					{
						((DataPointAttributes)obj).LabelBorderColor = (Color)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LabelBorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the data point label border color.
					if(!set)
						return ((DataPointAttributes)obj).LabelBorderColor;
				}
				if(componentName == 28312)
				{
					if(set)
					{
						((DataPointAttributes)obj).LabelBorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LabelBorderStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the data point label border line style.
					if(!set)
						return ((DataPointAttributes)obj).LabelBorderStyle;
				}
				if(componentName == 13353)
				{
					if(set)
					{
						((DataPointAttributes)obj).LabelBorderWidth = (int)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LabelBorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the label border width.
					if(!set)
						return ((DataPointAttributes)obj).LabelBorderWidth;
				}
				if(componentName == -4562)
				{
					if(set)
					{
						((DataPointAttributes)obj).LabelToolTip = (string)SerializationHost.ReadConvertValue(((DataPointAttributes)obj).LabelToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets a tool tip of the data point label.
					if(!set)
						return ((DataPointAttributes)obj).LabelToolTip;
				}
			}
			#endregion
			#region LegendsInterface
			// Key 23374 means Enabled on most types. It is a bool everywhere except AxisScale,
			// where it converts to AxisEnabled.
			if(!handled && obj is Legend)
			{
				if(componentName == 21674)
				{
					if(set)
					{
						((Legend)obj).Name = (string)SerializationHost.ReadConvertValue(((Legend)obj).Name, value, serializer);
						handled = true;
					}
//*** The name of the legend
					if(!set)
						return ((Legend)obj).Name;
				}
				if(componentName == 28132)
				{
					if(set)
					{
						((Legend)obj).DockToChartArea = (string)SerializationHost.ReadConvertValue(((Legend)obj).DockToChartArea, value, serializer);
						handled = true;
					}
//*** Chart area to which the legend is docked.
					if(!set)
						return ((Legend)obj).DockToChartArea;
				}
				if(componentName == -6201)
				{
					if(set)
					{
						((Legend)obj).DockInsideChartArea = (bool)SerializationHost.ReadConvertValue(((Legend)obj).DockInsideChartArea, value, serializer);
						handled = true;
					}
//*** Indicates that legend is inside the chart area.
					if(!set)
						return ((Legend)obj).DockInsideChartArea;
				}
				// A write replaces the legend's whole position object. To change a single
				// coordinate, read this key and pass the returned ElementPosition back in with the
				// X, Y, Width or Height keys.
				if(componentName == -15060)
				{
					if(set)
					{
						((Legend)obj).Position = (ElementPosition)SerializationHost.ReadConvertValue(((Legend)obj).Position, value, serializer);
						handled = true;
					}
//*** Location of the legend
					if(!set)
						return ((Legend)obj).Position;
				}
				if(componentName == -12706)
				{
					if(set)
					{
						((Legend)obj).EquallySpacedItems = (bool)SerializationHost.ReadConvertValue(((Legend)obj).EquallySpacedItems, value, serializer);
						handled = true;
					}
//*** indicates if legend items are equally spaced.
					if(!set)
						return ((Legend)obj).EquallySpacedItems;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((Legend)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((Legend)obj).Enabled, value, serializer);
						handled = true;
					}
//*** Current legend enabled
					if(!set)
						return ((Legend)obj).Enabled;
				}
				if(componentName == 12898)
				{
					if(set)
					{
						((Legend)obj).AutoFitText = (bool)SerializationHost.ReadConvertValue(((Legend)obj).AutoFitText, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the legend should automatically
//*** resize text of the entire legend.
					if(!set)
						return ((Legend)obj).AutoFitText;
				}
				if(componentName == 4617)
				{
					if(set)
					{
						((Legend)obj).LegendStyle = (LegendStyle)SerializationHost.ReadConvertValue(((Legend)obj).LegendStyle, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Legend)obj).LegendStyle;
				}
				if(componentName == -6255)
				{
					if(set)
					{
						((Legend)obj).AutoFitMinFontSize = (int)SerializationHost.ReadConvertValue(((Legend)obj).AutoFitMinFontSize, value, serializer);
						handled = true;
					}
//*** Miminum font size of the the Auto Fit text feature.
					if(!set)
						return ((Legend)obj).AutoFitMinFontSize;
				}
				if(componentName == 10289)
				{
					if(set)
					{
						((Legend)obj).MaxAutoSize = (float)SerializationHost.ReadConvertValue(((Legend)obj).MaxAutoSize, value, serializer);
						handled = true;
					}
//*** Maximum percent that the legend occupies with no limit to the actual size.
					if(!set)
						return ((Legend)obj).MaxAutoSize;
				}
				// Read-only collection key. A write with it falls through to the exception.
				if(componentName == 22748)
				{
//*** Gets a collection which describes legend cell columns.
					if(!set)
						return ((Legend)obj).CellColumns;
				}
				if(componentName == -7936)
				{
					if(set)
					{
						((Legend)obj).TableStyle = (LegendTableStyle)SerializationHost.ReadConvertValue(((Legend)obj).TableStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets style of the table view.
					if(!set)
						return ((Legend)obj).TableStyle;
				}
				if(componentName == 1125)
				{
					if(set)
					{
						((Legend)obj).HeaderSeparator = (LegendSeparatorType)SerializationHost.ReadConvertValue(((Legend)obj).HeaderSeparator, value, serializer);
						handled = true;
					}
//*** Gets or sets separator type below table header.
					if(!set)
						return ((Legend)obj).HeaderSeparator;
				}
				if(componentName == 25954)
				{
					if(set)
					{
						((Legend)obj).HeaderSeparatorColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).HeaderSeparatorColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the header separator color.
					if(!set)
						return ((Legend)obj).HeaderSeparatorColor;
				}
				if(componentName == 19521)
				{
					if(set)
					{
						((Legend)obj).ItemColumnSeparator = (LegendSeparatorType)SerializationHost.ReadConvertValue(((Legend)obj).ItemColumnSeparator, value, serializer);
						handled = true;
					}
//*** Gets or sets separator type in items between columns.
					if(!set)
						return ((Legend)obj).ItemColumnSeparator;
				}
				if(componentName == 12054)
				{
					if(set)
					{
						((Legend)obj).ItemColumnSeparatorColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).ItemColumnSeparatorColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the item column separator color.
					if(!set)
						return ((Legend)obj).ItemColumnSeparatorColor;
				}
				if(componentName == -13111)
				{
					if(set)
					{
						((Legend)obj).ItemColumnSpacing = (int)SerializationHost.ReadConvertValue(((Legend)obj).ItemColumnSpacing, value, serializer);
						handled = true;
					}
//*** Gets or sets the distance between items columns.
					if(!set)
						return ((Legend)obj).ItemColumnSpacing;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((Legend)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Current element color
					if(!set)
						return ((Legend)obj).BackColor;
				}
				if(componentName == -9302)
				{
					if(set)
					{
						((Legend)obj).BorderColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).BorderColor, value, serializer);
						handled = true;
					}
//*** Current element border color
					if(!set)
						return ((Legend)obj).BorderColor;
				}
				if(componentName == -11212)
				{
					if(set)
					{
						((Legend)obj).BorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((Legend)obj).BorderStyle, value, serializer);
						handled = true;
					}
//*** Current element border style
					if(!set)
						return ((Legend)obj).BorderStyle;
				}
				if(componentName == -21947)
				{
					if(set)
					{
						((Legend)obj).BorderWidth = (int)SerializationHost.ReadConvertValue(((Legend)obj).BorderWidth, value, serializer);
						handled = true;
					}
//*** Current element border width
					if(!set)
						return ((Legend)obj).BorderWidth;
				}
				if(componentName == -18821)
				{
					if(set)
					{
						((Legend)obj).BackImage = (string)SerializationHost.ReadConvertValue(((Legend)obj).BackImage, value, serializer);
						handled = true;
					}
//*** Current element background image
					if(!set)
						return ((Legend)obj).BackImage;
				}
				if(componentName == 9060)
				{
					if(set)
					{
						((Legend)obj).BackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((Legend)obj).BackImageMode, value, serializer);
						handled = true;
					}
//*** Current element background image mode
					if(!set)
						return ((Legend)obj).BackImageMode;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((Legend)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the background image.
					if(!set)
						return ((Legend)obj).BackImageTranspColor;
				}
				if(componentName == 3008)
				{
					if(set)
					{
						((Legend)obj).BackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((Legend)obj).BackImageAlign, value, serializer);
						handled = true;
					}
//*** Current element background image align
					if(!set)
						return ((Legend)obj).BackImageAlign;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((Legend)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((Legend)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient type.
					if(!set)
						return ((Legend)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((Legend)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient end color.
					if(!set)
						return ((Legend)obj).BackGradientEndColor;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((Legend)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((Legend)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Current element background hatch style
					if(!set)
						return ((Legend)obj).BackHatchStyle;
				}
				if(componentName == 11358)
				{
					if(set)
					{
						((Legend)obj).Font = (Font)SerializationHost.ReadConvertValue(((Legend)obj).Font, value, serializer);
						handled = true;
					}
//*** Current element text font
					if(!set)
						return ((Legend)obj).Font;
				}
				if(componentName == -10723)
				{
					if(set)
					{
						((Legend)obj).FontColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).FontColor, value, serializer);
						handled = true;
					}
//*** Current element text font color
					if(!set)
						return ((Legend)obj).FontColor;
				}
				// Key 30668 converts to StringAlignment here, but to ContentAlignment on
				// LegendCellColumn, LegendCell and Title. The same text may parse on one and fail
				// on the other.
				if(componentName == 30668)
				{
					if(set)
					{
						((Legend)obj).Alignment = (StringAlignment)SerializationHost.ReadConvertValue(((Legend)obj).Alignment, value, serializer);
						handled = true;
					}
//*** Legend text alignment
					if(!set)
						return ((Legend)obj).Alignment;
				}
				if(componentName == 18484)
				{
					if(set)
					{
						((Legend)obj).Docking = (LegendDocking)SerializationHost.ReadConvertValue(((Legend)obj).Docking, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Legend)obj).Docking;
				}
				if(componentName == -9786)
				{
					if(set)
					{
						((Legend)obj).ShadowOffset = (int)SerializationHost.ReadConvertValue(((Legend)obj).ShadowOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow offset in points
					if(!set)
						return ((Legend)obj).ShadowOffset;
				}
				if(componentName == 29428)
				{
					if(set)
					{
						((Legend)obj).ShadowColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).ShadowColor, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow color
					if(!set)
						return ((Legend)obj).ShadowColor;
				}
				// Read-only collection key. A write with it falls through to the exception.
				if(componentName == 12582)
				{
//*** Gets the custom legend items collection.
					if(!set)
						return ((Legend)obj).CustomItems;
				}
				if(componentName == 1949)
				{
					if(set)
					{
						((Legend)obj).TextWrapThreshold = (int)SerializationHost.ReadConvertValue(((Legend)obj).TextWrapThreshold, value, serializer);
						handled = true;
					}
//*** Gets or sets the text wrap threshold.
					if(!set)
						return ((Legend)obj).TextWrapThreshold;
				}
				if(componentName == 3697)
				{
					if(set)
					{
						((Legend)obj).Reversed = (AutoBool)SerializationHost.ReadConvertValue(((Legend)obj).Reversed, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the legend items should be displayed
//*** in the reverse order.
					if(!set)
						return ((Legend)obj).Reversed;
				}
				if(componentName == 10035)
				{
					if(set)
					{
						((Legend)obj).InterlacedRows = (bool)SerializationHost.ReadConvertValue(((Legend)obj).InterlacedRows, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating if alternating rows should have a different
//*** color.
					if(!set)
						return ((Legend)obj).InterlacedRows;
				}
				if(componentName == -30320)
				{
					if(set)
					{
						((Legend)obj).InterlacedRowsColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).InterlacedRowsColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the alernating rows color.
					if(!set)
						return ((Legend)obj).InterlacedRowsColor;
				}
				if(componentName == -1905)
				{
					if(set)
					{
						((Legend)obj).Title = (string)SerializationHost.ReadConvertValue(((Legend)obj).Title, value, serializer);
						handled = true;
					}
//*** Legend title.
					if(!set)
						return ((Legend)obj).Title;
				}
				if(componentName == 332)
				{
					if(set)
					{
						((Legend)obj).TitleColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).TitleColor, value, serializer);
						handled = true;
					}
//*** Legend Title color.
					if(!set)
						return ((Legend)obj).TitleColor;
				}
				if(componentName == -561)
				{
					if(set)
					{
						((Legend)obj).TitleBackColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).TitleBackColor, value, serializer);
						handled = true;
					}
//*** Legend title background color.
					if(!set)
						return ((Legend)obj).TitleBackColor;
				}
				if(componentName == -12312)
				{
					if(set)
					{
						((Legend)obj).TitleFont = (Font)SerializationHost.ReadConvertValue(((Legend)obj).TitleFont, value, serializer);
						handled = true;
					}
//*** Title text font
					if(!set)
						return ((Legend)obj).TitleFont;
				}
				if(componentName == 19286)
				{
					if(set)
					{
						((Legend)obj).TitleAlignment = (StringAlignment)SerializationHost.ReadConvertValue(((Legend)obj).TitleAlignment, value, serializer);
						handled = true;
					}
//*** Legend title alignment.
					if(!set)
						return ((Legend)obj).TitleAlignment;
				}
				if(componentName == 15572)
				{
					if(set)
					{
						((Legend)obj).TitleSeparator = (LegendSeparatorType)SerializationHost.ReadConvertValue(((Legend)obj).TitleSeparator, value, serializer);
						handled = true;
					}
//*** Gets or sets separator type of the title.
					if(!set)
						return ((Legend)obj).TitleSeparator;
				}
				if(componentName == -31925)
				{
					if(set)
					{
						((Legend)obj).TitleSeparatorColor = (Color)SerializationHost.ReadConvertValue(((Legend)obj).TitleSeparatorColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the title separator color.
					if(!set)
						return ((Legend)obj).TitleSeparatorColor;
				}
			}
			#endregion
			#region IElementPosition
			// The X, Y, Width and Height values are floats taken from the text as it is given.
			// This code does not clamp them to any range.
			if(!handled && obj is ElementPosition)
			{
				// Keys -18945 and -18946 differ by one but select X and Y respectively. Swapping
				// them moves the element along the other axis.
				if(componentName == -18945)
				{
					if(set)
					{
						((ElementPosition)obj).X = (float)SerializationHost.ReadConvertValue(((ElementPosition)obj).X, value, serializer);
						handled = true;
					}
//*** Gets or sets the X position of the top-left corner of the element, as
//*** a percentage of the width of the picture.
					if(!set)
						return ((ElementPosition)obj).X;
				}
				if(componentName == -18946)
				{
					if(set)
					{
						((ElementPosition)obj).Y = (float)SerializationHost.ReadConvertValue(((ElementPosition)obj).Y, value, serializer);
						handled = true;
					}
//*** Gets or sets the Y position of the top-left corner of the element, as
//*** a percentage of the height of the picture.
					if(!set)
						return ((ElementPosition)obj).Y;
				}
				if(componentName == 23757)
				{
					if(set)
					{
						((ElementPosition)obj).Width = (float)SerializationHost.ReadConvertValue(((ElementPosition)obj).Width, value, serializer);
						handled = true;
					}
//*** Gets or sets the element's width, as a percentage of the width of the
//*** picture.
					if(!set)
						return ((ElementPosition)obj).Width;
				}
				if(componentName == 22534)
				{
					if(set)
					{
						((ElementPosition)obj).Height = (float)SerializationHost.ReadConvertValue(((ElementPosition)obj).Height, value, serializer);
						handled = true;
					}
//*** Gets or sets the element's height, as a percentage of the height of the
//*** picture.
					if(!set)
						return ((ElementPosition)obj).Height;
				}
				if(componentName == -18190)
				{
					if(set)
					{
						((ElementPosition)obj).Auto = (bool)SerializationHost.ReadConvertValue(((ElementPosition)obj).Auto, value, serializer);
						handled = true;
					}
//*** Identifies if element's position should be automatically calculated.
					if(!set)
						return ((ElementPosition)obj).Auto;
				}
			}
			#endregion
			#region ILegendCellColumn
			// Margins (-29450) replaces the whole margins object, here and on LegendCell.
			if(!handled && obj is LegendCellColumn)
			{
				if(componentName == 21674)
				{
					if(set)
					{
						((LegendCellColumn)obj).Name = (string)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).Name, value, serializer);
						handled = true;
					}
//*** The name of the legend cell column.
					if(!set)
						return ((LegendCellColumn)obj).Name;
				}
				if(componentName == -13537)
				{
					if(set)
					{
						((LegendCellColumn)obj).ColumnType = (LegendCellColumnType)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).ColumnType, value, serializer);
						handled = true;
					}
//*** Defines the type of the column.
					if(!set)
						return ((LegendCellColumn)obj).ColumnType;
				}
				if(componentName == -12192)
				{
					if(set)
					{
						((LegendCellColumn)obj).Text = (string)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).Text, value, serializer);
						handled = true;
					}
//*** Gets or sets the text of the column.
					if(!set)
						return ((LegendCellColumn)obj).Text;
				}
				if(componentName == 6871)
				{
					if(set)
					{
						((LegendCellColumn)obj).TextColor = (Color)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).TextColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the column text color.
					if(!set)
						return ((LegendCellColumn)obj).TextColor;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((LegendCellColumn)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the column cell background color.
					if(!set)
						return ((LegendCellColumn)obj).BackColor;
				}
				if(componentName == 11358)
				{
					if(set)
					{
						((LegendCellColumn)obj).Font = (Font)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).Font, value, serializer);
						handled = true;
					}
//*** Gets or sets the column cell text font.
					if(!set)
						return ((LegendCellColumn)obj).Font;
				}
				if(componentName == -24131)
				{
					if(set)
					{
						((LegendCellColumn)obj).SeriesSymbolSize = (Size)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).SeriesSymbolSize, value, serializer);
						handled = true;
					}
//*** Gets or sets the Series symbol size. This attribute effects only column
//*** cells with color, image or border type.
					if(!set)
						return ((LegendCellColumn)obj).SeriesSymbolSize;
				}
				if(componentName == 30668)
				{
					if(set)
					{
						((LegendCellColumn)obj).Alignment = (ContentAlignment)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).Alignment, value, serializer);
						handled = true;
					}
//*** Contents alignment.
					if(!set)
						return ((LegendCellColumn)obj).Alignment;
				}
				if(componentName == -29450)
				{
					if(set)
					{
						((LegendCellColumn)obj).Margins = (Margins)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).Margins, value, serializer);
						handled = true;
					}
//*** margins.
					if(!set)
						return ((LegendCellColumn)obj).Margins;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((LegendCellColumn)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets a tooltip of the cell.
					if(!set)
						return ((LegendCellColumn)obj).ToolTip;
				}
				if(componentName == -24357)
				{
					if(set)
					{
						((LegendCellColumn)obj).HeaderText = (string)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).HeaderText, value, serializer);
						handled = true;
					}
//*** Defines the text which is displayed at the top of the cell column when
//*** headers are shown.
					if(!set)
						return ((LegendCellColumn)obj).HeaderText;
				}
				if(componentName == 2141)
				{
					if(set)
					{
						((LegendCellColumn)obj).HeaderColor = (Color)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).HeaderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color of the text which is displayed at the top of
//*** the cell when headers are shown.
					if(!set)
						return ((LegendCellColumn)obj).HeaderColor;
				}
				if(componentName == -19734)
				{
					if(set)
					{
						((LegendCellColumn)obj).HeaderBackColor = (Color)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).HeaderBackColor, value, serializer);
						handled = true;
					}
//*** Defines the background color of the column headers within the legend.
					if(!set)
						return ((LegendCellColumn)obj).HeaderBackColor;
				}
				if(componentName == 26077)
				{
					if(set)
					{
						((LegendCellColumn)obj).HeaderFont = (Font)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).HeaderFont, value, serializer);
						handled = true;
					}
//*** Defines the defult font of the legend header text.
					if(!set)
						return ((LegendCellColumn)obj).HeaderFont;
				}
				if(componentName == 32222)
				{
					if(set)
					{
						((LegendCellColumn)obj).HeaderTextAlignment = (StringAlignment)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).HeaderTextAlignment, value, serializer);
						handled = true;
					}
//*** Defines the alignment of the text in the header cell.
					if(!set)
						return ((LegendCellColumn)obj).HeaderTextAlignment;
				}
				// Minimum and maximum width are set independently. Nothing here keeps the minimum
				// at or below the maximum.
				if(componentName == -9235)
				{
					if(set)
					{
						((LegendCellColumn)obj).MinimumWidth = (int)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).MinimumWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the minimum width of the legend cell column.
					if(!set)
						return ((LegendCellColumn)obj).MinimumWidth;
				}
				if(componentName == -8797)
				{
					if(set)
					{
						((LegendCellColumn)obj).MaximumWidth = (int)SerializationHost.ReadConvertValue(((LegendCellColumn)obj).MaximumWidth, value, serializer);
						handled = true;
					}
//*** Defines the column's maximum witdh.
					if(!set)
						return ((LegendCellColumn)obj).MaximumWidth;
				}
			}
			#endregion
			#region ILegendItem
			if(!handled && obj is LegendItem)
			{
				if(componentName == 21674)
				{
					if(set)
					{
						((LegendItem)obj).Name = (string)SerializationHost.ReadConvertValue(((LegendItem)obj).Name, value, serializer);
						handled = true;
					}
//*** The name of the legend item.
					if(!set)
						return ((LegendItem)obj).Name;
				}
				if(componentName == -4670)
				{
					if(set)
					{
						((LegendItem)obj).Color = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).Color, value, serializer);
						handled = true;
					}
//*** Legend item color.
					if(!set)
						return ((LegendItem)obj).Color;
				}
				if(componentName == -24468)
				{
					if(set)
					{
						((LegendItem)obj).Image = (string)SerializationHost.ReadConvertValue(((LegendItem)obj).Image, value, serializer);
						handled = true;
					}
//*** Legend item image file name.
					if(!set)
						return ((LegendItem)obj).Image;
				}
				if(componentName == 21308)
				{
					if(set)
					{
						((LegendItem)obj).Style = (LegendImageStyle)SerializationHost.ReadConvertValue(((LegendItem)obj).Style, value, serializer);
						handled = true;
					}
//*** Legend item image style.
					if(!set)
						return ((LegendItem)obj).Style;
				}
				if(componentName == -9302)
				{
					if(set)
					{
						((LegendItem)obj).BorderColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).BorderColor, value, serializer);
						handled = true;
					}
//*** Legend item border color.
					if(!set)
						return ((LegendItem)obj).BorderColor;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((LegendItem)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((LegendItem)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Legend item background hatch style.
					if(!set)
						return ((LegendItem)obj).BackHatchStyle;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((LegendItem)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the background image.
					if(!set)
						return ((LegendItem)obj).BackImageTranspColor;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((LegendItem)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((LegendItem)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient type.
					if(!set)
						return ((LegendItem)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((LegendItem)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient end color.
					if(!set)
						return ((LegendItem)obj).BackGradientEndColor;
				}
				if(componentName == -21947)
				{
					if(set)
					{
						((LegendItem)obj).BorderWidth = (int)SerializationHost.ReadConvertValue(((LegendItem)obj).BorderWidth, value, serializer);
						handled = true;
					}
//*** Legend item border width.
					if(!set)
						return ((LegendItem)obj).BorderWidth;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((LegendItem)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((LegendItem)obj).Enabled, value, serializer);
						handled = true;
					}
//*** Enables legend item
					if(!set)
						return ((LegendItem)obj).Enabled;
				}
				if(componentName == -7345)
				{
					if(set)
					{
						((LegendItem)obj).MarkerBorderWidth = (int)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerBorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the width parameter which is used to mark data points on a
//*** chart area.
					if(!set)
						return ((LegendItem)obj).MarkerBorderWidth;
				}
				if(componentName == -11212)
				{
					if(set)
					{
						((LegendItem)obj).BorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((LegendItem)obj).BorderStyle, value, serializer);
						handled = true;
					}
//*** Legend item border style.
					if(!set)
						return ((LegendItem)obj).BorderStyle;
				}
				if(componentName == -9786)
				{
					if(set)
					{
						((LegendItem)obj).ShadowOffset = (int)SerializationHost.ReadConvertValue(((LegendItem)obj).ShadowOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow offset in pixels
					if(!set)
						return ((LegendItem)obj).ShadowOffset;
				}
				if(componentName == 29428)
				{
					if(set)
					{
						((LegendItem)obj).ShadowColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).ShadowColor, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow color.
					if(!set)
						return ((LegendItem)obj).ShadowColor;
				}
				if(componentName == -2746)
				{
					if(set)
					{
						((LegendItem)obj).MarkerStyle = (MarkerStyle)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the point's marker style.
					if(!set)
						return ((LegendItem)obj).MarkerStyle;
				}
				if(componentName == -202)
				{
					if(set)
					{
						((LegendItem)obj).MarkerSize = (int)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerSize, value, serializer);
						handled = true;
					}
//*** Gets or sets the size of the symbol which is used to mark points on a
//*** chart area.
					if(!set)
						return ((LegendItem)obj).MarkerSize;
				}
				if(componentName == -7178)
				{
					if(set)
					{
						((LegendItem)obj).MarkerImage = (string)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerImage, value, serializer);
						handled = true;
					}
//*** Gets or sets the image file name which can be use as a marker in chart
//*** areas where markers are displayed for each point.
					if(!set)
						return ((LegendItem)obj).MarkerImage;
				}
				if(componentName == -31005)
				{
					if(set)
					{
						((LegendItem)obj).MarkerImageTranspColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the marker image.
					if(!set)
						return ((LegendItem)obj).MarkerImageTranspColor;
				}
				if(componentName == -16176)
				{
					if(set)
					{
						((LegendItem)obj).MarkerColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color to use to mark the legend item.
					if(!set)
						return ((LegendItem)obj).MarkerColor;
				}
				if(componentName == 17848)
				{
					if(set)
					{
						((LegendItem)obj).MarkerBorderColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).MarkerBorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color to mark border of the data points on a chart area.
					if(!set)
						return ((LegendItem)obj).MarkerBorderColor;
				}
				if(componentName == 26954)
				{
					if(set)
					{
						((LegendItem)obj).Separator = (LegendSeparatorType)SerializationHost.ReadConvertValue(((LegendItem)obj).Separator, value, serializer);
						handled = true;
					}
//*** Gets or sets separator type between legend items.
					if(!set)
						return ((LegendItem)obj).Separator;
				}
				if(componentName == 32705)
				{
					if(set)
					{
						((LegendItem)obj).SeparatorColor = (Color)SerializationHost.ReadConvertValue(((LegendItem)obj).SeparatorColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the item separator color.
					if(!set)
						return ((LegendItem)obj).SeparatorColor;
				}
				// Read-only collection key. A write with it falls through to the exception.
				if(componentName == -15014)
				{
//*** Gets the collection of legend item cells.
					if(!set)
						return ((LegendItem)obj).Cells;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((LegendItem)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((LegendItem)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets a tooltip of the item.
					if(!set)
						return ((LegendItem)obj).ToolTip;
				}
			}
			#endregion
			#region ILegendCell
			if(!handled && obj is LegendCell)
			{
				if(componentName == 21674)
				{
					if(set)
					{
						((LegendCell)obj).Name = (string)SerializationHost.ReadConvertValue(((LegendCell)obj).Name, value, serializer);
						handled = true;
					}
//*** The name of the legend cell.
					if(!set)
						return ((LegendCell)obj).Name;
				}
				if(componentName == 20107)
				{
					if(set)
					{
						((LegendCell)obj).CellType = (LegendCellType)SerializationHost.ReadConvertValue(((LegendCell)obj).CellType, value, serializer);
						handled = true;
					}
//*** Defines the type of the cell.
					if(!set)
						return ((LegendCell)obj).CellType;
				}
				if(componentName == -12192)
				{
					if(set)
					{
						((LegendCell)obj).Text = (string)SerializationHost.ReadConvertValue(((LegendCell)obj).Text, value, serializer);
						handled = true;
					}
//*** Gets or sets the text of the cell.
					if(!set)
						return ((LegendCell)obj).Text;
				}
				if(componentName == 6871)
				{
					if(set)
					{
						((LegendCell)obj).TextColor = (Color)SerializationHost.ReadConvertValue(((LegendCell)obj).TextColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the cell's text color.
					if(!set)
						return ((LegendCell)obj).TextColor;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((LegendCell)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((LegendCell)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the cell's background color.
					if(!set)
						return ((LegendCell)obj).BackColor;
				}
				if(componentName == 11358)
				{
					if(set)
					{
						((LegendCell)obj).Font = (Font)SerializationHost.ReadConvertValue(((LegendCell)obj).Font, value, serializer);
						handled = true;
					}
//*** Gets or sets the cell's text font.
					if(!set)
						return ((LegendCell)obj).Font;
				}
				if(componentName == -24468)
				{
					if(set)
					{
						((LegendCell)obj).Image = (string)SerializationHost.ReadConvertValue(((LegendCell)obj).Image, value, serializer);
						handled = true;
					}
//*** Gets or sets the path to the legend cell's image.
					if(!set)
						return ((LegendCell)obj).Image;
				}
				if(componentName == -9707)
				{
					if(set)
					{
						((LegendCell)obj).ImageTranspColor = (Color)SerializationHost.ReadConvertValue(((LegendCell)obj).ImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the image.
					if(!set)
						return ((LegendCell)obj).ImageTranspColor;
				}
				if(componentName == 30233)
				{
					if(set)
					{
						((LegendCell)obj).ImageSize = (Size)SerializationHost.ReadConvertValue(((LegendCell)obj).ImageSize, value, serializer);
						handled = true;
					}
//*** Gets or sets the size of the legend cell's image.
					if(!set)
						return ((LegendCell)obj).ImageSize;
				}
				if(componentName == -24131)
				{
					if(set)
					{
						((LegendCell)obj).SeriesSymbolSize = (Size)SerializationHost.ReadConvertValue(((LegendCell)obj).SeriesSymbolSize, value, serializer);
						handled = true;
					}
//*** Gets or sets the Series symbol size. This attribute effects only column
//*** cells with color, image or border type.
					if(!set)
						return ((LegendCell)obj).SeriesSymbolSize;
				}
				if(componentName == 30668)
				{
					if(set)
					{
						((LegendCell)obj).Alignment = (ContentAlignment)SerializationHost.ReadConvertValue(((LegendCell)obj).Alignment, value, serializer);
						handled = true;
					}
//*** Contents alignment.
					if(!set)
						return ((LegendCell)obj).Alignment;
				}
				if(componentName == 14143)
				{
					if(set)
					{
						((LegendCell)obj).CellSpan = (int)SerializationHost.ReadConvertValue(((LegendCell)obj).CellSpan, value, serializer);
						handled = true;
					}
//*** Defines how many columns up to the last are one cell spreaded.
					if(!set)
						return ((LegendCell)obj).CellSpan;
				}
				if(componentName == -29450)
				{
					if(set)
					{
						((LegendCell)obj).Margins = (Margins)SerializationHost.ReadConvertValue(((LegendCell)obj).Margins, value, serializer);
						handled = true;
					}
//*** margins.
					if(!set)
						return ((LegendCell)obj).Margins;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((LegendCell)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((LegendCell)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets a tooltip of the cell.
					if(!set)
						return ((LegendCell)obj).ToolTip;
				}
			}
			#endregion
			#region IChartTitle
			// Key 28089 is Visible on Title and ChartArea, while most other types use 23374
			// (Enabled) for the same kind of switch.
			if(!handled && obj is Title)
			{
				if(componentName == 28089)
				{
					if(set)
					{
						((Title)obj).Visible = (bool)SerializationHost.ReadConvertValue(((Title)obj).Visible, value, serializer);
						handled = true;
					}
//*** Indicates if this element is visible.
					if(!set)
						return ((Title)obj).Visible;
				}
				if(componentName == 21674)
				{
					if(set)
					{
						((Title)obj).Name = (string)SerializationHost.ReadConvertValue(((Title)obj).Name, value, serializer);
						handled = true;
					}
//*** The name of the title.
					if(!set)
						return ((Title)obj).Name;
				}
				if(componentName == 28132)
				{
					if(set)
					{
						((Title)obj).DockToChartArea = (string)SerializationHost.ReadConvertValue(((Title)obj).DockToChartArea, value, serializer);
						handled = true;
					}
//*** Chart area to which the title is docked.
					if(!set)
						return ((Title)obj).DockToChartArea;
				}
				if(componentName == -6201)
				{
					if(set)
					{
						((Title)obj).DockInsideChartArea = (bool)SerializationHost.ReadConvertValue(((Title)obj).DockInsideChartArea, value, serializer);
						handled = true;
					}
//*** Indicates that title is inside the chart area.
					if(!set)
						return ((Title)obj).DockInsideChartArea;
				}
				if(componentName == -961)
				{
					if(set)
					{
						((Title)obj).DockOffset = (int)SerializationHost.ReadConvertValue(((Title)obj).DockOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets the offset from a chart area for when the title is docked.
					if(!set)
						return ((Title)obj).DockOffset;
				}
				// Same as on Legend: the whole position object is replaced, not merged with the
				// old one.
				if(componentName == -15060)
				{
					if(set)
					{
						((Title)obj).Position = (ElementPosition)SerializationHost.ReadConvertValue(((Title)obj).Position, value, serializer);
						handled = true;
					}
//*** Gets or sets element position relative to the image with is taken as
//*** 100% width and 100% height.
					if(!set)
						return ((Title)obj).Position;
				}
				if(componentName == -12192)
				{
					if(set)
					{
						((Title)obj).Text = (string)SerializationHost.ReadConvertValue(((Title)obj).Text, value, serializer);
						handled = true;
					}
//*** Gets or sets an element text.
					if(!set)
						return ((Title)obj).Text;
				}
				if(componentName == 21308)
				{
					if(set)
					{
						((Title)obj).Style = (TextStyle)SerializationHost.ReadConvertValue(((Title)obj).Style, value, serializer);
						handled = true;
					}
//*** Gets or sets text style.
					if(!set)
						return ((Title)obj).Style;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((Title)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((Title)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Current element color
					if(!set)
						return ((Title)obj).BackColor;
				}
				if(componentName == -9302)
				{
					if(set)
					{
						((Title)obj).BorderColor = (Color)SerializationHost.ReadConvertValue(((Title)obj).BorderColor, value, serializer);
						handled = true;
					}
//*** Current element border color
					if(!set)
						return ((Title)obj).BorderColor;
				}
				if(componentName == -11212)
				{
					if(set)
					{
						((Title)obj).BorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((Title)obj).BorderStyle, value, serializer);
						handled = true;
					}
//*** Current element border style
					if(!set)
						return ((Title)obj).BorderStyle;
				}
				if(componentName == -21947)
				{
					if(set)
					{
						((Title)obj).BorderWidth = (int)SerializationHost.ReadConvertValue(((Title)obj).BorderWidth, value, serializer);
						handled = true;
					}
//*** Current element border width
					if(!set)
						return ((Title)obj).BorderWidth;
				}
				if(componentName == -18821)
				{
					if(set)
					{
						((Title)obj).BackImage = (string)SerializationHost.ReadConvertValue(((Title)obj).BackImage, value, serializer);
						handled = true;
					}
//*** Current element background image
					if(!set)
						return ((Title)obj).BackImage;
				}
				if(componentName == 9060)
				{
					if(set)
					{
						((Title)obj).BackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((Title)obj).BackImageMode, value, serializer);
						handled = true;
					}
//*** Current element background image mode
					if(!set)
						return ((Title)obj).BackImageMode;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((Title)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((Title)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the background image.
					if(!set)
						return ((Title)obj).BackImageTranspColor;
				}
				if(componentName == 3008)
				{
					if(set)
					{
						((Title)obj).BackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((Title)obj).BackImageAlign, value, serializer);
						handled = true;
					}
//*** Current element background image align
					if(!set)
						return ((Title)obj).BackImageAlign;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((Title)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((Title)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient type.
					if(!set)
						return ((Title)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((Title)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((Title)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the background gradient end color.
					if(!set)
						return ((Title)obj).BackGradientEndColor;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((Title)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((Title)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Current element background hatch style
					if(!set)
						return ((Title)obj).BackHatchStyle;
				}
				if(componentName == 11358)
				{
					if(set)
					{
						((Title)obj).Font = (Font)SerializationHost.ReadConvertValue(((Title)obj).Font, value, serializer);
						handled = true;
					}
//*** Current element text font
					if(!set)
						return ((Title)obj).Font;
				}
				if(componentName == -4670)
				{
					if(set)
					{
						((Title)obj).Color = (Color)SerializationHost.ReadConvertValue(((Title)obj).Color, value, serializer);
						handled = true;
					}
//*** Current element text color
					if(!set)
						return ((Title)obj).Color;
				}
				if(componentName == 30668)
				{
					if(set)
					{
						((Title)obj).Alignment = (ContentAlignment)SerializationHost.ReadConvertValue(((Title)obj).Alignment, value, serializer);
						handled = true;
					}
//*** Current element text alignment
					if(!set)
						return ((Title)obj).Alignment;
				}
				if(componentName == 18484)
				{
					if(set)
					{
						((Title)obj).Docking = (Docking)SerializationHost.ReadConvertValue(((Title)obj).Docking, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Title)obj).Docking;
				}
				if(componentName == -9786)
				{
					if(set)
					{
						((Title)obj).ShadowOffset = (int)SerializationHost.ReadConvertValue(((Title)obj).ShadowOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow offset in points
					if(!set)
						return ((Title)obj).ShadowOffset;
				}
				if(componentName == 29428)
				{
					if(set)
					{
						((Title)obj).ShadowColor = (Color)SerializationHost.ReadConvertValue(((Title)obj).ShadowColor, value, serializer);
						handled = true;
					}
//*** Gets or sets shadow color
					if(!set)
						return ((Title)obj).ShadowColor;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((Title)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((Title)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets an element tool tip.
					if(!set)
						return ((Title)obj).ToolTip;
				}
			}
			#endregion
			#region IBorderSkinAttribute
			if(!handled && obj is BorderSkinAttributes)
			{
				if(componentName == 26365)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).PageColor = (Color)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).PageColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the page color of the chart, represents the area outside
//*** chart area.
					if(!set)
						return ((BorderSkinAttributes)obj).PageColor;
				}
				if(componentName == 7391)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).SkinStyle = (BorderSkinStyle)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).SkinStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a border style of the chart.
					if(!set)
						return ((BorderSkinAttributes)obj).SkinStyle;
				}
				if(componentName == 18602)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackColor = (Color)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackColor, value, serializer);
						handled = true;
					}
//*** Gets or set frame background color.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackColor;
				}
				if(componentName == -1015)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBorderColor = (Color)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets frame border color.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBorderColor;
				}
				if(componentName == -23016)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackHatchStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the back hatching style.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackHatchStyle;
				}
				if(componentName == -8848)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackImage = (string)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImage, value, serializer);
						handled = true;
					}
//*** Gets or sets the background image.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackImage;
				}
				if(componentName == 6299)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImageMode, value, serializer);
						handled = true;
					}
//*** Gets or sets the image drawing mode.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackImageMode;
				}
				if(componentName == -3659)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent image
//*** color.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackImageTranspColor;
				}
				if(componentName == 30303)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackImageAlign, value, serializer);
						handled = true;
					}
//*** Gets or sets alignment of the image inside the frame.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackImageAlign;
				}
				if(componentName == -3145)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackGradientType = (GradientType)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the frame background gradient.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackGradientType;
				}
				if(componentName == -9767)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Get or sets the frame back gradient end color.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBackGradientEndColor;
				}
				if(componentName == -24718)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBorderWidth = (int)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets width for a frame border.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBorderWidth;
				}
				if(componentName == -31229)
				{
					if(set)
					{
						((BorderSkinAttributes)obj).FrameBorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((BorderSkinAttributes)obj).FrameBorderStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a frame border style.
					if(!set)
						return ((BorderSkinAttributes)obj).FrameBorderStyle;
				}
			}
			#endregion
			#region IChartArea
			// Keys 6661 and 6660 (CursorX and CursorY), and 4584, 4585, 19896 and 19865 (the four
			// axes), swap whole sub-objects. Their fields are set by passing the returned object
			// back in, where it is caught by the Cursor or Axis block.
			if(!handled && obj is ChartArea)
			{
				if(componentName == 6661)
				{
					if(set)
					{
						((ChartArea)obj).CursorX = (Cursor)SerializationHost.ReadConvertValue(((ChartArea)obj).CursorX, value, serializer);
						handled = true;
					}
//*** Gets or sets Cursor object for X axis
					if(!set)
						return ((ChartArea)obj).CursorX;
				}
				if(componentName == 6660)
				{
					if(set)
					{
						((ChartArea)obj).CursorY = (Cursor)SerializationHost.ReadConvertValue(((ChartArea)obj).CursorY, value, serializer);
						handled = true;
					}
//*** Gets or sets Cursor object for Y axis
					if(!set)
						return ((ChartArea)obj).CursorY;
				}
				if(componentName == 28089)
				{
					if(set)
					{
						((ChartArea)obj).Visible = (bool)SerializationHost.ReadConvertValue(((ChartArea)obj).Visible, value, serializer);
						handled = true;
					}
//*** Gets or sets visibility for this chart area.
					if(!set)
						return ((ChartArea)obj).Visible;
				}
				if(componentName == -13803)
				{
					if(set)
					{
						((ChartArea)obj).AlignWithChartArea = (string)SerializationHost.ReadConvertValue(((ChartArea)obj).AlignWithChartArea, value, serializer);
						handled = true;
					}
//*** Gets or sets a name of the chart area with which to align.
					if(!set)
						return ((ChartArea)obj).AlignWithChartArea;
				}
				if(componentName == 22654)
				{
					if(set)
					{
						((ChartArea)obj).AlignOrientation = (AreaAlignOrientation)SerializationHost.ReadConvertValue(((ChartArea)obj).AlignOrientation, value, serializer);
						handled = true;
					}
//*** Gets or sets the orientation for chart area alignment.
					if(!set)
						return ((ChartArea)obj).AlignOrientation;
				}
				if(componentName == -14302)
				{
					if(set)
					{
						((ChartArea)obj).AlignType = (AreaAlignType)SerializationHost.ReadConvertValue(((ChartArea)obj).AlignType, value, serializer);
						handled = true;
					}
//*** Gets or sets the type of chart area alignment.
					if(!set)
						return ((ChartArea)obj).AlignType;
				}
				if(componentName == 4585)
				{
					if(set)
					{
						((ChartArea)obj).AxisY = (Axis)SerializationHost.ReadConvertValue(((ChartArea)obj).AxisY, value, serializer);
						handled = true;
					}
//*** Gets or sets Y axis (left) object.
					if(!set)
						return ((ChartArea)obj).AxisY;
				}
				// AxisX (4584) and AxisY (4585) differ by one, and so do CursorX (6661) and
				// CursorY (6660). A wrong key reaches the other axis without any error.
				if(componentName == 4584)
				{
					if(set)
					{
						((ChartArea)obj).AxisX = (Axis)SerializationHost.ReadConvertValue(((ChartArea)obj).AxisX, value, serializer);
						handled = true;
					}
//*** Gets or sets X axis (bottom) object.
					if(!set)
						return ((ChartArea)obj).AxisX;
				}
				if(componentName == 19896)
				{
					if(set)
					{
						((ChartArea)obj).AxisX2 = (Axis)SerializationHost.ReadConvertValue(((ChartArea)obj).AxisX2, value, serializer);
						handled = true;
					}
//*** Gets or sets secondary X axis (top) object.
					if(!set)
						return ((ChartArea)obj).AxisX2;
				}
				if(componentName == 19865)
				{
					if(set)
					{
						((ChartArea)obj).AxisY2 = (Axis)SerializationHost.ReadConvertValue(((ChartArea)obj).AxisY2, value, serializer);
						handled = true;
					}
//*** Gets or sets Y axis (right) object.
					if(!set)
						return ((ChartArea)obj).AxisY2;
				}
				if(componentName == -15060)
				{
					if(set)
					{
						((ChartArea)obj).Position = (ElementPosition)SerializationHost.ReadConvertValue(((ChartArea)obj).Position, value, serializer);
						handled = true;
					}
//*** Gets or sets the chart area position.
					if(!set)
						return ((ChartArea)obj).Position;
				}
				if(componentName == 1799)
				{
					if(set)
					{
						((ChartArea)obj).InnerPlotPosition = (ElementPosition)SerializationHost.ReadConvertValue(((ChartArea)obj).InnerPlotPosition, value, serializer);
						handled = true;
					}
//*** Gets and sets inner plot position which defines actual scaling of the
//*** plotting area within the charting area.
					if(!set)
						return ((ChartArea)obj).InnerPlotPosition;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((ChartArea)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((ChartArea)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Current element color
					if(!set)
						return ((ChartArea)obj).BackColor;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((ChartArea)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((ChartArea)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a hatching style for the chart area background.
					if(!set)
						return ((ChartArea)obj).BackHatchStyle;
				}
				if(componentName == -18821)
				{
					if(set)
					{
						((ChartArea)obj).BackImage = (string)SerializationHost.ReadConvertValue(((ChartArea)obj).BackImage, value, serializer);
						handled = true;
					}
//*** Gets or sets a filename for the chart area background image.
					if(!set)
						return ((ChartArea)obj).BackImage;
				}
				if(componentName == 9060)
				{
					if(set)
					{
						((ChartArea)obj).BackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((ChartArea)obj).BackImageMode, value, serializer);
						handled = true;
					}
//*** Gets or sets the drawing mode of the chart area background image.
					if(!set)
						return ((ChartArea)obj).BackImageMode;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((ChartArea)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((ChartArea)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the transparent color of the chart area background image.
					if(!set)
						return ((ChartArea)obj).BackImageTranspColor;
				}
				if(componentName == 3008)
				{
					if(set)
					{
						((ChartArea)obj).BackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((ChartArea)obj).BackImageAlign, value, serializer);
						handled = true;
					}
//*** Gets or sets the alignment of the chart area background image within
//*** the chart area.
					if(!set)
						return ((ChartArea)obj).BackImageAlign;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((ChartArea)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((ChartArea)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the type of the chart area background gradient.
					if(!set)
						return ((ChartArea)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((ChartArea)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((ChartArea)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the chart area gradient end color.
					if(!set)
						return ((ChartArea)obj).BackGradientEndColor;
				}
				if(componentName == 29428)
				{
					if(set)
					{
						((ChartArea)obj).ShadowColor = (Color)SerializationHost.ReadConvertValue(((ChartArea)obj).ShadowColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color of the shadow.
					if(!set)
						return ((ChartArea)obj).ShadowColor;
				}
				if(componentName == -9786)
				{
					if(set)
					{
						((ChartArea)obj).ShadowOffset = (int)SerializationHost.ReadConvertValue(((ChartArea)obj).ShadowOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets an offset in pixels of the shadow drawn beneath the chart
//*** area.
					if(!set)
						return ((ChartArea)obj).ShadowOffset;
				}
				if(componentName == -9302)
				{
					if(set)
					{
						((ChartArea)obj).BorderColor = (Color)SerializationHost.ReadConvertValue(((ChartArea)obj).BorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets color of the chart area border.
					if(!set)
						return ((ChartArea)obj).BorderColor;
				}
				if(componentName == -21947)
				{
					if(set)
					{
						((ChartArea)obj).BorderWidth = (int)SerializationHost.ReadConvertValue(((ChartArea)obj).BorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets width of the chart area border.
					if(!set)
						return ((ChartArea)obj).BorderWidth;
				}
				if(componentName == -11212)
				{
					if(set)
					{
						((ChartArea)obj).BorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((ChartArea)obj).BorderStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a style of the chart area border line.
					if(!set)
						return ((ChartArea)obj).BorderStyle;
				}
				if(componentName == 21674)
				{
					if(set)
					{
						((ChartArea)obj).Name = (string)SerializationHost.ReadConvertValue(((ChartArea)obj).Name, value, serializer);
						handled = true;
					}
//*** Specifies the name of the chart area.
					if(!set)
						return ((ChartArea)obj).Name;
				}
				if(componentName == 1545)
				{
					if(set)
					{
						((ChartArea)obj).EquallySizedAxesFont = (bool)SerializationHost.ReadConvertValue(((ChartArea)obj).EquallySizedAxesFont, value, serializer);
						handled = true;
					}
//*** Gets or sets a value showing that axes font is equally sized.
					if(!set)
						return ((ChartArea)obj).EquallySizedAxesFont;
				}
			}
			#endregion
			#region ICursor
			// Key -15060 is a double here and on AxisDataView, but an ElementPosition on Legend,
			// Title and ChartArea.
			if(!handled && obj is Cursor)
			{
				if(componentName == -15060)
				{
					if(set)
					{
						((Cursor)obj).Position = (double)SerializationHost.ReadConvertValue(((Cursor)obj).Position, value, serializer);
						handled = true;
					}
//*** Gets or sets the cursor position.
					if(!set)
						return ((Cursor)obj).Position;
				}
				// Selection start and end are written independently. Nothing here orders them or
				// checks them against Position.
				if(componentName == 6593)
				{
					if(set)
					{
						((Cursor)obj).SelectionStart = (double)SerializationHost.ReadConvertValue(((Cursor)obj).SelectionStart, value, serializer);
						handled = true;
					}
//*** Selection start in the same units as the Position property.
					if(!set)
						return ((Cursor)obj).SelectionStart;
				}
				if(componentName == 29442)
				{
					if(set)
					{
						((Cursor)obj).SelectionEnd = (double)SerializationHost.ReadConvertValue(((Cursor)obj).SelectionEnd, value, serializer);
						handled = true;
					}
//*** Selection end in the same units as the Position property.
					if(!set)
						return ((Cursor)obj).SelectionEnd;
				}
				if(componentName == -28281)
				{
					if(set)
					{
						((Cursor)obj).UserEnabled = (bool)SerializationHost.ReadConvertValue(((Cursor)obj).UserEnabled, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether user can change this cursor position.
					if(!set)
						return ((Cursor)obj).UserEnabled;
				}
				if(componentName == -1714)
				{
					if(set)
					{
						((Cursor)obj).UserSelection = (bool)SerializationHost.ReadConvertValue(((Cursor)obj).UserSelection, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether user can select an interval instead
//*** of a single position.
					if(!set)
						return ((Cursor)obj).UserSelection;
				}
				if(componentName == 8283)
				{
					if(set)
					{
						((Cursor)obj).AutoScroll = (bool)SerializationHost.ReadConvertValue(((Cursor)obj).AutoScroll, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether axix is scrolled automatically
//*** when cursor position or selection is changed.
					if(!set)
						return ((Cursor)obj).AutoScroll;
				}
				if(componentName == -27346)
				{
					if(set)
					{
						((Cursor)obj).AxisType = (AxisType)SerializationHost.ReadConvertValue(((Cursor)obj).AxisType, value, serializer);
						handled = true;
					}
//*** Gets or sets the type of axis where the cursor is applied.
					if(!set)
						return ((Cursor)obj).AxisType;
				}
				if(componentName == -4502)
				{
					if(set)
					{
						((Cursor)obj).Interval = (double)SerializationHost.ReadConvertValue(((Cursor)obj).Interval, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval between two minor ticks of cursor line.
					if(!set)
						return ((Cursor)obj).Interval;
				}
				if(componentName == 19354)
				{
					if(set)
					{
						((Cursor)obj).IntervalType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Cursor)obj).IntervalType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the interval between minor ticks.
					if(!set)
						return ((Cursor)obj).IntervalType;
				}
				if(componentName == -20877)
				{
					if(set)
					{
						((Cursor)obj).IntervalOffset = (double)SerializationHost.ReadConvertValue(((Cursor)obj).IntervalOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval offset for ticks of cursor line.
					if(!set)
						return ((Cursor)obj).IntervalOffset;
				}
				if(componentName == 27059)
				{
					if(set)
					{
						((Cursor)obj).IntervalOffsetType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Cursor)obj).IntervalOffsetType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the interval offset.
					if(!set)
						return ((Cursor)obj).IntervalOffsetType;
				}
				if(componentName == -6776)
				{
					if(set)
					{
						((Cursor)obj).LineColor = (Color)SerializationHost.ReadConvertValue(((Cursor)obj).LineColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of cursor line.
					if(!set)
						return ((Cursor)obj).LineColor;
				}
				if(componentName == 31758)
				{
					if(set)
					{
						((Cursor)obj).LineStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((Cursor)obj).LineStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a style of cursor line.
					if(!set)
						return ((Cursor)obj).LineStyle;
				}
				if(componentName == -32097)
				{
					if(set)
					{
						((Cursor)obj).LineWidth = (int)SerializationHost.ReadConvertValue(((Cursor)obj).LineWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets a width of cursor line.
					if(!set)
						return ((Cursor)obj).LineWidth;
				}
				if(componentName == 6292)
				{
					if(set)
					{
						((Cursor)obj).SelectionColor = (Color)SerializationHost.ReadConvertValue(((Cursor)obj).SelectionColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a selection color.
					if(!set)
						return ((Cursor)obj).SelectionColor;
				}
			}
			#endregion
			#region IAxis
			// Key -4502 (Interval) and its companions -20877, 19354 and 27059 are shared by Axis,
			// Cursor, Grid, StripLine and Label. Each element keeps its own value, chosen by the
			// runtime type.
			if(!handled && obj is Axis)
			{
				if(componentName == -13566)
				{
					if(set)
					{
						((Axis)obj).Interlaced = (bool)SerializationHost.ReadConvertValue(((Axis)obj).Interlaced, value, serializer);
						handled = true;
					}
//*** Gets or sets a value showing that axis has interlaced strips.
					if(!set)
						return ((Axis)obj).Interlaced;
				}
				if(componentName == 12625)
				{
					if(set)
					{
						((Axis)obj).InterlacedColor = (Color)SerializationHost.ReadConvertValue(((Axis)obj).InterlacedColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of interlaced strips.
					if(!set)
						return ((Axis)obj).InterlacedColor;
				}
				if(componentName == -12709)
				{
					if(set)
					{
						((Axis)obj).Arrows = (ArrowsType)SerializationHost.ReadConvertValue(((Axis)obj).Arrows, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of arrows pointing in the direction of increasing
//*** values on an axis.
					if(!set)
						return ((Axis)obj).Arrows;
				}
				if(componentName == 29432)
				{
					if(set)
					{
						((Axis)obj).MajorGrid = (Grid)SerializationHost.ReadConvertValue(((Axis)obj).MajorGrid, value, serializer);
						handled = true;
					}
//*** Major grid object which associates with the current axis.
					if(!set)
						return ((Axis)obj).MajorGrid;
				}
				if(componentName == 8444)
				{
					if(set)
					{
						((Axis)obj).MinorGrid = (Grid)SerializationHost.ReadConvertValue(((Axis)obj).MinorGrid, value, serializer);
						handled = true;
					}
//*** Minor grid object which associates with the current axis.
					if(!set)
						return ((Axis)obj).MinorGrid;
				}
				if(componentName == 23960)
				{
					if(set)
					{
						((Axis)obj).MajorTickMark = (TickMark)SerializationHost.ReadConvertValue(((Axis)obj).MajorTickMark, value, serializer);
						handled = true;
					}
//*** Major tickmark object which associates with the current axis.
					if(!set)
						return ((Axis)obj).MajorTickMark;
				}
				if(componentName == 20108)
				{
					if(set)
					{
						((Axis)obj).MinorTickMark = (TickMark)SerializationHost.ReadConvertValue(((Axis)obj).MinorTickMark, value, serializer);
						handled = true;
					}
//*** Minor tickmark object which associates with the current axis.
					if(!set)
						return ((Axis)obj).MinorTickMark;
				}
				if(componentName == 21182)
				{
					if(set)
					{
						((Axis)obj).LabelsAutoFit = (bool)SerializationHost.ReadConvertValue(((Axis)obj).LabelsAutoFit, value, serializer);
						handled = true;
					}
//*** Gets or sets the axis labels auto fit feature on/or off.
					if(!set)
						return ((Axis)obj).LabelsAutoFit;
				}
				if(componentName == -22680)
				{
					if(set)
					{
						((Axis)obj).LabelsAutoFitMinFontSize = (int)SerializationHost.ReadConvertValue(((Axis)obj).LabelsAutoFitMinFontSize, value, serializer);
						handled = true;
					}
//*** Gets or sets minimum font size of labels.
					if(!set)
						return ((Axis)obj).LabelsAutoFitMinFontSize;
				}
				if(componentName == -9642)
				{
					if(set)
					{
						((Axis)obj).LabelsAutoFitMaxFontSize = (int)SerializationHost.ReadConvertValue(((Axis)obj).LabelsAutoFitMaxFontSize, value, serializer);
						handled = true;
					}
//*** Gets or sets maximum font size of labels.
					if(!set)
						return ((Axis)obj).LabelsAutoFitMaxFontSize;
				}
				if(componentName == -15401)
				{
					if(set)
					{
						((Axis)obj).LabelsAutoFitStyle = (LabelsAutoFitStyle)SerializationHost.ReadConvertValue(((Axis)obj).LabelsAutoFitStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets an auto fit style.
					if(!set)
						return ((Axis)obj).LabelsAutoFitStyle;
				}
				if(componentName == 10714)
				{
					if(set)
					{
						((Axis)obj).MarksNextToAxis = (bool)SerializationHost.ReadConvertValue(((Axis)obj).MarksNextToAxis, value, serializer);
						handled = true;
					}
//*** Gets or sets a value which specifies whether axis marks are next to axis.
					if(!set)
						return ((Axis)obj).MarksNextToAxis;
				}
				if(componentName == -1905)
				{
					if(set)
					{
						((Axis)obj).Title = (string)SerializationHost.ReadConvertValue(((Axis)obj).Title, value, serializer);
						handled = true;
					}
//*** Gets or sets a title of the axis.
					if(!set)
						return ((Axis)obj).Title;
				}
				if(componentName == 332)
				{
					if(set)
					{
						((Axis)obj).TitleColor = (Color)SerializationHost.ReadConvertValue(((Axis)obj).TitleColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of the axis title.
					if(!set)
						return ((Axis)obj).TitleColor;
				}
				if(componentName == -12312)
				{
					if(set)
					{
						((Axis)obj).TitleFont = (Font)SerializationHost.ReadConvertValue(((Axis)obj).TitleFont, value, serializer);
						handled = true;
					}
//*** Gets or sets a font of the axis title.
					if(!set)
						return ((Axis)obj).TitleFont;
				}
				if(componentName == 19286)
				{
					if(set)
					{
						((Axis)obj).TitleAlignment = (StringAlignment)SerializationHost.ReadConvertValue(((Axis)obj).TitleAlignment, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating the alignment of axis title.
					if(!set)
						return ((Axis)obj).TitleAlignment;
				}
				if(componentName == -6776)
				{
					if(set)
					{
						((Axis)obj).LineColor = (Color)SerializationHost.ReadConvertValue(((Axis)obj).LineColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of the axis line.
					if(!set)
						return ((Axis)obj).LineColor;
				}
				if(componentName == -32097)
				{
					if(set)
					{
						((Axis)obj).LineWidth = (int)SerializationHost.ReadConvertValue(((Axis)obj).LineWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets a width of the axis line.
					if(!set)
						return ((Axis)obj).LineWidth;
				}
				if(componentName == 31758)
				{
					if(set)
					{
						((Axis)obj).LineStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((Axis)obj).LineStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a style of the axis line.
					if(!set)
						return ((Axis)obj).LineStyle;
				}
				// Read-only collection key. A write with it falls through to the exception.
				if(componentName == -16824)
				{
//*** Gets collection of StripLines for the axis.
					if(!set)
						return ((Axis)obj).StripLines;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((Axis)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((Axis)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets a tool tip for the chart axis.
					if(!set)
						return ((Axis)obj).ToolTip;
				}
				if(componentName == -4502)
				{
					if(set)
					{
						((Axis)obj).Interval = (double)SerializationHost.ReadConvertValue(((Axis)obj).Interval, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval between two neighboring labels.
					if(!set)
						return ((Axis)obj).Interval;
				}
				if(componentName == -20877)
				{
					if(set)
					{
						((Axis)obj).IntervalOffset = (double)SerializationHost.ReadConvertValue(((Axis)obj).IntervalOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets a gap between the axis 0-value position and the first one
//*** of labels.
					if(!set)
						return ((Axis)obj).IntervalOffset;
				}
				if(componentName == 19354)
				{
					if(set)
					{
						((Axis)obj).IntervalType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Axis)obj).IntervalType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of interval between neighboring labels.
					if(!set)
						return ((Axis)obj).IntervalType;
				}
				if(componentName == 27059)
				{
					if(set)
					{
						((Axis)obj).IntervalOffsetType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Axis)obj).IntervalOffsetType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of interval offset.
					if(!set)
						return ((Axis)obj).IntervalOffsetType;
				}
				// Read-only collection key. A write with it falls through to the exception.
				if(componentName == -19397)
				{
//*** Gets collection of CustomLabels for the axis.
					if(!set)
						return ((Axis)obj).CustomLabels;
				}
			}
			#endregion
			#region IGrid
			if(!handled && obj is Grid)
			{
				if(componentName == -20877)
				{
					if(set)
					{
						((Grid)obj).IntervalOffset = (double)SerializationHost.ReadConvertValue(((Grid)obj).IntervalOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval offset of the grid lines.
					if(!set)
						return ((Grid)obj).IntervalOffset;
				}
				if(componentName == 27059)
				{
					if(set)
					{
						((Grid)obj).IntervalOffsetType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Grid)obj).IntervalOffsetType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of interval offset.
					if(!set)
						return ((Grid)obj).IntervalOffsetType;
				}
				if(componentName == -4502)
				{
					if(set)
					{
						((Grid)obj).Interval = (double)SerializationHost.ReadConvertValue(((Grid)obj).Interval, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval between two neighboring grid lines.
					if(!set)
						return ((Grid)obj).Interval;
				}
				if(componentName == 19354)
				{
					if(set)
					{
						((Grid)obj).IntervalType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Grid)obj).IntervalType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of interval between neighboring grid lines.
					if(!set)
						return ((Grid)obj).IntervalType;
				}
				if(componentName == -6776)
				{
					if(set)
					{
						((Grid)obj).LineColor = (Color)SerializationHost.ReadConvertValue(((Grid)obj).LineColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of the grid line.
					if(!set)
						return ((Grid)obj).LineColor;
				}
				if(componentName == 31758)
				{
					if(set)
					{
						((Grid)obj).LineStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((Grid)obj).LineStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets a style of the grid line.
					if(!set)
						return ((Grid)obj).LineStyle;
				}
				if(componentName == -32097)
				{
					if(set)
					{
						((Grid)obj).LineWidth = (int)SerializationHost.ReadConvertValue(((Grid)obj).LineWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets a width of the grid line.
					if(!set)
						return ((Grid)obj).LineWidth;
				}
				// Grid exposes both Enabled (23374) and Disabled (28837) as separate keys. Writing
				// one does not write the other here.
				if(componentName == 23374)
				{
					if(set)
					{
						((Grid)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((Grid)obj).Enabled, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Grid)obj).Enabled;
				}
				if(componentName == 28837)
				{
					if(set)
					{
						((Grid)obj).Disabled = (bool)SerializationHost.ReadConvertValue(((Grid)obj).Disabled, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the grid is enabled or disabled.
					if(!set)
						return ((Grid)obj).Disabled;
				}
			}
			#endregion
			#region ITickMark
			if(!handled && obj is TickMark)
			{
				if(componentName == 21308)
				{
					if(set)
					{
						((TickMark)obj).Style = (TickMarkStyle)SerializationHost.ReadConvertValue(((TickMark)obj).Style, value, serializer);
						handled = true;
					}
//*** Gets or sets a style of the tick mark.
					if(!set)
						return ((TickMark)obj).Style;
				}
				if(componentName == -23192)
				{
					if(set)
					{
						((TickMark)obj).Size = (float)SerializationHost.ReadConvertValue(((TickMark)obj).Size, value, serializer);
						handled = true;
					}
//*** Gets or sets a size of the tick mark.
					if(!set)
						return ((TickMark)obj).Size;
				}
			}
			#endregion
			#region IStripLine
			if(!handled && obj is StripLine)
			{
				if(componentName == -20877)
				{
					if(set)
					{
						((StripLine)obj).IntervalOffset = (double)SerializationHost.ReadConvertValue(((StripLine)obj).IntervalOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval offset of the strip line position.
					if(!set)
						return ((StripLine)obj).IntervalOffset;
				}
				if(componentName == 27059)
				{
					if(set)
					{
						((StripLine)obj).IntervalOffsetType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((StripLine)obj).IntervalOffsetType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the interval offset of the strip line position.
					if(!set)
						return ((StripLine)obj).IntervalOffsetType;
				}
				if(componentName == -4502)
				{
					if(set)
					{
						((StripLine)obj).Interval = (double)SerializationHost.ReadConvertValue(((StripLine)obj).Interval, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval between axis cross-point and strip line.
					if(!set)
						return ((StripLine)obj).Interval;
				}
				if(componentName == 19354)
				{
					if(set)
					{
						((StripLine)obj).IntervalType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((StripLine)obj).IntervalType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of interval between axis cross-point and strip line.
					if(!set)
						return ((StripLine)obj).IntervalType;
				}
				if(componentName == -29341)
				{
					if(set)
					{
						((StripLine)obj).StripWidth = (double)SerializationHost.ReadConvertValue(((StripLine)obj).StripWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets a strip width in the current axis.
					if(!set)
						return ((StripLine)obj).StripWidth;
				}
				if(componentName == -14157)
				{
					if(set)
					{
						((StripLine)obj).StripWidthType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((StripLine)obj).StripWidthType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of strip width.
					if(!set)
						return ((StripLine)obj).StripWidthType;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((StripLine)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((StripLine)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the strip background color.
					if(!set)
						return ((StripLine)obj).BackColor;
				}
				if(componentName == -9302)
				{
					if(set)
					{
						((StripLine)obj).BorderColor = (Color)SerializationHost.ReadConvertValue(((StripLine)obj).BorderColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color of the strip border.
					if(!set)
						return ((StripLine)obj).BorderColor;
				}
				if(componentName == -11212)
				{
					if(set)
					{
						((StripLine)obj).BorderStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((StripLine)obj).BorderStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the border style of the strip border.
					if(!set)
						return ((StripLine)obj).BorderStyle;
				}
				if(componentName == -21947)
				{
					if(set)
					{
						((StripLine)obj).BorderWidth = (int)SerializationHost.ReadConvertValue(((StripLine)obj).BorderWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the width of the strip border.
					if(!set)
						return ((StripLine)obj).BorderWidth;
				}
				if(componentName == -18821)
				{
					if(set)
					{
						((StripLine)obj).BackImage = (string)SerializationHost.ReadConvertValue(((StripLine)obj).BackImage, value, serializer);
						handled = true;
					}
//*** Strip background image file name.
					if(!set)
						return ((StripLine)obj).BackImage;
				}
				if(componentName == 9060)
				{
					if(set)
					{
						((StripLine)obj).BackImageMode = (ChartImageWrapMode)SerializationHost.ReadConvertValue(((StripLine)obj).BackImageMode, value, serializer);
						handled = true;
					}
//*** Strip background image mode.
					if(!set)
						return ((StripLine)obj).BackImageMode;
				}
				if(componentName == 17734)
				{
					if(set)
					{
						((StripLine)obj).BackImageTranspColor = (Color)SerializationHost.ReadConvertValue(((StripLine)obj).BackImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the background image.
					if(!set)
						return ((StripLine)obj).BackImageTranspColor;
				}
				if(componentName == 3008)
				{
					if(set)
					{
						((StripLine)obj).BackImageAlign = (ChartImageAlign)SerializationHost.ReadConvertValue(((StripLine)obj).BackImageAlign, value, serializer);
						handled = true;
					}
//*** Gets or sets the alignment of the background image.
					if(!set)
						return ((StripLine)obj).BackImageAlign;
				}
				if(componentName == -1488)
				{
					if(set)
					{
						((StripLine)obj).BackGradientType = (GradientType)SerializationHost.ReadConvertValue(((StripLine)obj).BackGradientType, value, serializer);
						handled = true;
					}
//*** Gets or sets the strip gradient type.
					if(!set)
						return ((StripLine)obj).BackGradientType;
				}
				if(componentName == 11810)
				{
					if(set)
					{
						((StripLine)obj).BackGradientEndColor = (Color)SerializationHost.ReadConvertValue(((StripLine)obj).BackGradientEndColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the strip background gradient end color.
					if(!set)
						return ((StripLine)obj).BackGradientEndColor;
				}
				if(componentName == 32523)
				{
					if(set)
					{
						((StripLine)obj).BackHatchStyle = (ChartHatchStyle)SerializationHost.ReadConvertValue(((StripLine)obj).BackHatchStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the strip background hatch style.
					if(!set)
						return ((StripLine)obj).BackHatchStyle;
				}
				if(componentName == -1905)
				{
					if(set)
					{
						((StripLine)obj).Title = (string)SerializationHost.ReadConvertValue(((StripLine)obj).Title, value, serializer);
						handled = true;
					}
//*** Gets or sets a strip title.
					if(!set)
						return ((StripLine)obj).Title;
				}
				if(componentName == 332)
				{
					if(set)
					{
						((StripLine)obj).TitleColor = (Color)SerializationHost.ReadConvertValue(((StripLine)obj).TitleColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of the strip title.
					if(!set)
						return ((StripLine)obj).TitleColor;
				}
				if(componentName == 19286)
				{
					if(set)
					{
						((StripLine)obj).TitleAlignment = (StringAlignment)SerializationHost.ReadConvertValue(((StripLine)obj).TitleAlignment, value, serializer);
						handled = true;
					}
//*** Gets or sets the alignment of the strip title.
					if(!set)
						return ((StripLine)obj).TitleAlignment;
				}
				if(componentName == 9496)
				{
					if(set)
					{
						((StripLine)obj).TitleLineAlignment = (StringAlignment)SerializationHost.ReadConvertValue(((StripLine)obj).TitleLineAlignment, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating the strip title alignment with respect
//*** to the strip line.
					if(!set)
						return ((StripLine)obj).TitleLineAlignment;
				}
				if(componentName == -12312)
				{
					if(set)
					{
						((StripLine)obj).TitleFont = (Font)SerializationHost.ReadConvertValue(((StripLine)obj).TitleFont, value, serializer);
						handled = true;
					}
//*** Gets or sets a font of the strip title.
					if(!set)
						return ((StripLine)obj).TitleFont;
				}
				if(componentName == 16504)
				{
					if(set)
					{
						((StripLine)obj).TitleAngle = (int)SerializationHost.ReadConvertValue(((StripLine)obj).TitleAngle, value, serializer);
						handled = true;
					}
//*** Strip title angle
					if(!set)
						return ((StripLine)obj).TitleAngle;
				}
				if(componentName == -8514)
				{
					if(set)
					{
						((StripLine)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((StripLine)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets the strip tool-tip.
					if(!set)
						return ((StripLine)obj).ToolTip;
				}
			}
			#endregion
			#region IAxisLabels
			if(!handled && obj is AxisLabels)
			{
				if(componentName == -16600)
				{
					if(set)
					{
						((AxisLabels)obj).LabelStyle = (Label)SerializationHost.ReadConvertValue(((AxisLabels)obj).LabelStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the axis label style.
					if(!set)
						return ((AxisLabels)obj).LabelStyle;
				}
			}
			#endregion
			#region ILabel
			if(!handled && obj is Label)
			{
				if(componentName == -20877)
				{
					if(set)
					{
						((Label)obj).IntervalOffset = (double)SerializationHost.ReadConvertValue(((Label)obj).IntervalOffset, value, serializer);
						handled = true;
					}
//*** Gets or sets the gap between the axis position zero and the first label.
					if(!set)
						return ((Label)obj).IntervalOffset;
				}
				if(componentName == 27059)
				{
					if(set)
					{
						((Label)obj).IntervalOffsetType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Label)obj).IntervalOffsetType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the interval offset from the first tick.
					if(!set)
						return ((Label)obj).IntervalOffsetType;
				}
				if(componentName == -4502)
				{
					if(set)
					{
						((Label)obj).Interval = (double)SerializationHost.ReadConvertValue(((Label)obj).Interval, value, serializer);
						handled = true;
					}
//*** Gets or sets an interval between neighboring labels.
					if(!set)
						return ((Label)obj).Interval;
				}
				if(componentName == 19354)
				{
					if(set)
					{
						((Label)obj).IntervalType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((Label)obj).IntervalType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of interval between neighboring labels.
					if(!set)
						return ((Label)obj).IntervalType;
				}
				if(componentName == 11358)
				{
					if(set)
					{
						((Label)obj).Font = (Font)SerializationHost.ReadConvertValue(((Label)obj).Font, value, serializer);
						handled = true;
					}
//*** Gets or sets a font of the axis labels.
					if(!set)
						return ((Label)obj).Font;
				}
				if(componentName == -10723)
				{
					if(set)
					{
						((Label)obj).FontColor = (Color)SerializationHost.ReadConvertValue(((Label)obj).FontColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color of the axis label.
					if(!set)
						return ((Label)obj).FontColor;
				}
				if(componentName == -6039)
				{
					if(set)
					{
						((Label)obj).FontAngle = (int)SerializationHost.ReadConvertValue(((Label)obj).FontAngle, value, serializer);
						handled = true;
					}
//*** Gets or sets a angle of the axis label.
					if(!set)
						return ((Label)obj).FontAngle;
				}
				if(componentName == -13835)
				{
					if(set)
					{
						((Label)obj).OffsetLabels = (bool)SerializationHost.ReadConvertValue(((Label)obj).OffsetLabels, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether labels are offset.
					if(!set)
						return ((Label)obj).OffsetLabels;
				}
				if(componentName == -20426)
				{
					if(set)
					{
						((Label)obj).ShowEndLabels = (bool)SerializationHost.ReadConvertValue(((Label)obj).ShowEndLabels, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether to show first and last labels
//*** of an axis.
					if(!set)
						return ((Label)obj).ShowEndLabels;
				}
				if(componentName == 15704)
				{
					if(set)
					{
						((Label)obj).TruncatedLabels = (bool)SerializationHost.ReadConvertValue(((Label)obj).TruncatedLabels, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether to truncate first and last labels
//*** of an axis.
					if(!set)
						return ((Label)obj).TruncatedLabels;
				}
				if(componentName == 30962)
				{
					if(set)
					{
						((Label)obj).Format = (string)SerializationHost.ReadConvertValue(((Label)obj).Format, value, serializer);
						handled = true;
					}
//*** Gets or sets a user-defined format for the axis label.
					if(!set)
						return ((Label)obj).Format;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((Label)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((Label)obj).Enabled, value, serializer);
						handled = true;
					}
					if(!set)
						return ((Label)obj).Enabled;
				}
			}
			#endregion
			#region ICustomLabel
			if(!handled && obj is CustomLabel)
			{
				if(componentName == -8514)
				{
					if(set)
					{
						((CustomLabel)obj).ToolTip = (string)SerializationHost.ReadConvertValue(((CustomLabel)obj).ToolTip, value, serializer);
						handled = true;
					}
//*** Gets or sets a tool tip text of the label.
					if(!set)
						return ((CustomLabel)obj).ToolTip;
				}
				if(componentName == -24468)
				{
					if(set)
					{
						((CustomLabel)obj).Image = (string)SerializationHost.ReadConvertValue(((CustomLabel)obj).Image, value, serializer);
						handled = true;
					}
//*** Gets or sets an image file name for the axis label image.
					if(!set)
						return ((CustomLabel)obj).Image;
				}
				if(componentName == -9707)
				{
					if(set)
					{
						((CustomLabel)obj).ImageTranspColor = (Color)SerializationHost.ReadConvertValue(((CustomLabel)obj).ImageTranspColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a System.Drawing.Color that represents the transperent color
//*** of the label image.
					if(!set)
						return ((CustomLabel)obj).ImageTranspColor;
				}
				if(componentName == 4152)
				{
					if(set)
					{
						((CustomLabel)obj).GridTick = (GridTick)SerializationHost.ReadConvertValue(((CustomLabel)obj).GridTick, value, serializer);
						handled = true;
					}
//*** Gets or sets a grid and/or tick mark for axis custom labels.
					if(!set)
						return ((CustomLabel)obj).GridTick;
				}
				if(componentName == 17531)
				{
					if(set)
					{
						((CustomLabel)obj).From = (double)SerializationHost.ReadConvertValue(((CustomLabel)obj).From, value, serializer);
						handled = true;
					}
//*** Gets or sets the beginning of the custom label range.
					if(!set)
						return ((CustomLabel)obj).From;
				}
				if(componentName == 29794)
				{
					if(set)
					{
						((CustomLabel)obj).To = (double)SerializationHost.ReadConvertValue(((CustomLabel)obj).To, value, serializer);
						handled = true;
					}
//*** Gets or sets the end of the custom label range.
					if(!set)
						return ((CustomLabel)obj).To;
				}
				if(componentName == -12192)
				{
					if(set)
					{
						((CustomLabel)obj).Text = (string)SerializationHost.ReadConvertValue(((CustomLabel)obj).Text, value, serializer);
						handled = true;
					}
//*** Gets or sets text for this custom label.
					if(!set)
						return ((CustomLabel)obj).Text;
				}
				if(componentName == 6871)
				{
					if(set)
					{
						((CustomLabel)obj).TextColor = (Color)SerializationHost.ReadConvertValue(((CustomLabel)obj).TextColor, value, serializer);
						handled = true;
					}
//*** Gets or sets text color for this custom label.
					if(!set)
						return ((CustomLabel)obj).TextColor;
				}
				if(componentName == 63)
				{
					if(set)
					{
						((CustomLabel)obj).MarkColor = (Color)SerializationHost.ReadConvertValue(((CustomLabel)obj).MarkColor, value, serializer);
						handled = true;
					}
//*** Gets or sets mark color for this custom label.
					if(!set)
						return ((CustomLabel)obj).MarkColor;
				}
				if(componentName == 2005)
				{
					if(set)
					{
						((CustomLabel)obj).Row = (LabelRow)SerializationHost.ReadConvertValue(((CustomLabel)obj).Row, value, serializer);
						handled = true;
					}
//*** Gets or sets axis label position (row).
					if(!set)
						return ((CustomLabel)obj).Row;
				}
				if(componentName == -16671)
				{
					if(set)
					{
						((CustomLabel)obj).RowIndex = (int)SerializationHost.ReadConvertValue(((CustomLabel)obj).RowIndex, value, serializer);
						handled = true;
					}
//*** Gets or sets a row where the custom label will be displayed.
					if(!set)
						return ((CustomLabel)obj).RowIndex;
				}
				if(componentName == -10392)
				{
					if(set)
					{
						((CustomLabel)obj).LabelMark = (LabelMark)SerializationHost.ReadConvertValue(((CustomLabel)obj).LabelMark, value, serializer);
						handled = true;
					}
//*** Gets or sets the type of the mark for this label.
					if(!set)
						return ((CustomLabel)obj).LabelMark;
				}
			}
			#endregion
			#region IAxisScale
			if(!handled && obj is AxisScale)
			{
				if(componentName == 9718)
				{
					if(set)
					{
						((AxisScale)obj).IntervalAutoMode = (IntervalAutoMode)SerializationHost.ReadConvertValue(((AxisScale)obj).IntervalAutoMode, value, serializer);
						handled = true;
					}
//*** Gets or sets a value which specifies the mode of auto-calculation
//*** of the interval between labels.
					if(!set)
						return ((AxisScale)obj).IntervalAutoMode;
				}
				if(componentName == 23955)
				{
					if(set)
					{
						((AxisScale)obj).Reverse = (bool)SerializationHost.ReadConvertValue(((AxisScale)obj).Reverse, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the values on the axis increase
//*** from right to left.
					if(!set)
						return ((AxisScale)obj).Reverse;
				}
				if(componentName == 5291)
				{
					if(set)
					{
						((AxisScale)obj).StartFromZero = (bool)SerializationHost.ReadConvertValue(((AxisScale)obj).StartFromZero, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether this axis shoud start from zero.
					if(!set)
						return ((AxisScale)obj).StartFromZero;
				}
				if(componentName == 24935)
				{
					if(set)
					{
						((AxisScale)obj).Margin = (bool)SerializationHost.ReadConvertValue(((AxisScale)obj).Margin, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether there will be a margin between
//*** the first value and Y axis.
					if(!set)
						return ((AxisScale)obj).Margin;
				}
				// Maximum and minimum are written independently. Nothing here keeps the minimum
				// below the maximum.
				if(componentName == -4261)
				{
					if(set)
					{
						((AxisScale)obj).Maximum = (double)SerializationHost.ReadConvertValue(((AxisScale)obj).Maximum, value, serializer);
						handled = true;
					}
//*** Gets or sets the maximum value of an axis.
					if(!set)
						return ((AxisScale)obj).Maximum;
				}
				if(componentName == 32353)
				{
					if(set)
					{
						((AxisScale)obj).Minimum = (double)SerializationHost.ReadConvertValue(((AxisScale)obj).Minimum, value, serializer);
						handled = true;
					}
//*** Gets or sets the minimum value of an axis.
					if(!set)
						return ((AxisScale)obj).Minimum;
				}
				if(componentName == 12939)
				{
					if(set)
					{
						((AxisScale)obj).Crossing = (double)SerializationHost.ReadConvertValue(((AxisScale)obj).Crossing, value, serializer);
						handled = true;
					}
//*** Gets or sets a value of the axis cross point with other axis.
					if(!set)
						return ((AxisScale)obj).Crossing;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((AxisScale)obj).Enabled = (AxisEnabled)SerializationHost.ReadConvertValue(((AxisScale)obj).Enabled, value, serializer);
						handled = true;
					}
//*** A value indicating whether an axis is on or off.
					if(!set)
						return ((AxisScale)obj).Enabled;
				}
				if(componentName == -4362)
				{
					if(set)
					{
						((AxisScale)obj).Logarithmic = (bool)SerializationHost.ReadConvertValue(((AxisScale)obj).Logarithmic, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether an axis is logarithmic.
					if(!set)
						return ((AxisScale)obj).Logarithmic;
				}
				// Any double parses here, including values such as 1 or 0 that are not a usable
				// logarithm base. Nothing in this method checks the base.
				if(componentName == -8167)
				{
					if(set)
					{
						((AxisScale)obj).LogarithmBase = (double)SerializationHost.ReadConvertValue(((AxisScale)obj).LogarithmBase, value, serializer);
						handled = true;
					}
//*** Gets or sets a base of a logarithm.
					if(!set)
						return ((AxisScale)obj).LogarithmBase;
				}
				if(componentName == -6861)
				{
					if(set)
					{
						((AxisScale)obj).ScaleBreakStyle = (AxisScaleBreakStyle)SerializationHost.ReadConvertValue(((AxisScale)obj).ScaleBreakStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the scale breaks style.
					if(!set)
						return ((AxisScale)obj).ScaleBreakStyle;
				}
				if(componentName == -9552)
				{
					if(set)
					{
						((AxisScale)obj).ScaleView = (AxisDataView)SerializationHost.ReadConvertValue(((AxisScale)obj).ScaleView, value, serializer);
						handled = true;
					}
//*** Gets or sets a AxisDataView object with a View of data on this axis.
					if(!set)
						return ((AxisScale)obj).ScaleView;
				}
				if(componentName == -27157)
				{
					if(set)
					{
						((AxisScale)obj).ScrollBar = (AxisScrollBar)SerializationHost.ReadConvertValue(((AxisScale)obj).ScrollBar, value, serializer);
						handled = true;
					}
//*** Gets or sets a AxisScrollBar object representing scroll bar on this axis.
					if(!set)
						return ((AxisScale)obj).ScrollBar;
				}
			}
			#endregion
			#region IAxisScaleBreakStyle
			if(!handled && obj is AxisScaleBreakStyle)
			{
				// Key 5291 is a bool on AxisScale but converts to AutoBool here. Text valid for
				// one may not parse for the other.
				if(componentName == 5291)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).StartFromZero = (AutoBool)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).StartFromZero, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the start position of the break
//*** corresponds to the value zero.
					if(!set)
						return ((AxisScaleBreakStyle)obj).StartFromZero;
				}
				if(componentName == 28249)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).MaxNumberOfBreaks = (int)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).MaxNumberOfBreaks, value, serializer);
						handled = true;
					}
//*** Gets or sets the maximum number of scale breaks per axis.
					if(!set)
						return ((AxisScaleBreakStyle)obj).MaxNumberOfBreaks;
				}
				if(componentName == -5204)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).CollapsibleSpaceThreshold = (int)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).CollapsibleSpaceThreshold, value, serializer);
						handled = true;
					}
//*** Gets or sets the threshold size of empty space which can be collapsed
//*** by the scale breaks.
					if(!set)
						return ((AxisScaleBreakStyle)obj).CollapsibleSpaceThreshold;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).Enabled, value, serializer);
						handled = true;
					}
					if(!set)
						return ((AxisScaleBreakStyle)obj).Enabled;
				}
				if(componentName == 870)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).BreakLineType = (BreakLineType)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).BreakLineType, value, serializer);
						handled = true;
					}
//*** Gets or sets the visual look of the line which is used to separate breaks.
					if(!set)
						return ((AxisScaleBreakStyle)obj).BreakLineType;
				}
				if(componentName == 7506)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).Spacing = (double)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).Spacing, value, serializer);
						handled = true;
					}
//*** Gets or sets the size of the space between two layout segments.
					if(!set)
						return ((AxisScaleBreakStyle)obj).Spacing;
				}
				if(componentName == -6776)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).LineColor = (Color)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).LineColor, value, serializer);
						handled = true;
					}
//*** Gets or sets the color of the line which is used for drawing breaks.
					if(!set)
						return ((AxisScaleBreakStyle)obj).LineColor;
				}
				if(componentName == -32097)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).LineWidth = (int)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).LineWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the width of the line which is used to separate breaks.
					if(!set)
						return ((AxisScaleBreakStyle)obj).LineWidth;
				}
				if(componentName == 31758)
				{
					if(set)
					{
						((AxisScaleBreakStyle)obj).LineStyle = (ChartDashStyle)SerializationHost.ReadConvertValue(((AxisScaleBreakStyle)obj).LineStyle, value, serializer);
						handled = true;
					}
//*** Gets or sets the style of the line which is used to separate breaks.
					if(!set)
						return ((AxisScaleBreakStyle)obj).LineStyle;
				}
			}
			#endregion
			#region IAxisDataView
			if(!handled && obj is AxisDataView)
			{
				if(componentName == -15060)
				{
					if(set)
					{
						((AxisDataView)obj).Position = (double)SerializationHost.ReadConvertValue(((AxisDataView)obj).Position, value, serializer);
						handled = true;
					}
//*** Gets or sets a position of the axis view.
					if(!set)
						return ((AxisDataView)obj).Position;
				}
				if(componentName == -23192)
				{
					if(set)
					{
						((AxisDataView)obj).Size = (double)SerializationHost.ReadConvertValue(((AxisDataView)obj).Size, value, serializer);
						handled = true;
					}
//*** Gets or sets a size of the view. In the units of "SizeType"
//*** property.
					if(!set)
						return ((AxisDataView)obj).Size;
				}
				if(componentName == 12616)
				{
					if(set)
					{
						((AxisDataView)obj).SizeType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((AxisDataView)obj).SizeType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the size value.
					if(!set)
						return ((AxisDataView)obj).SizeType;
				}
				if(componentName == 30968)
				{
					if(set)
					{
						((AxisDataView)obj).MinSize = (double)SerializationHost.ReadConvertValue(((AxisDataView)obj).MinSize, value, serializer);
						handled = true;
					}
//*** Gets or sets the minimum size of the axis's View.
					if(!set)
						return ((AxisDataView)obj).MinSize;
				}
				if(componentName == -27192)
				{
					if(set)
					{
						((AxisDataView)obj).MinSizeType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((AxisDataView)obj).MinSizeType, value, serializer);
						handled = true;
					}
//*** Gets or sets minimal size type.
					if(!set)
						return ((AxisDataView)obj).MinSizeType;
				}
				if(componentName == 25320)
				{
					if(set)
					{
						((AxisDataView)obj).Zoomable = (bool)SerializationHost.ReadConvertValue(((AxisDataView)obj).Zoomable, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the view is zoomable using mouse.
					if(!set)
						return ((AxisDataView)obj).Zoomable;
				}
				if(componentName == 11504)
				{
					if(set)
					{
						((AxisDataView)obj).SmallScrollSize = (double)SerializationHost.ReadConvertValue(((AxisDataView)obj).SmallScrollSize, value, serializer);
						handled = true;
					}
//*** Gets or sets a small scroll movement size. In the units of "SmallScrollSizeType"
//*** property.
					if(!set)
						return ((AxisDataView)obj).SmallScrollSize;
				}
				if(componentName == 18992)
				{
					if(set)
					{
						((AxisDataView)obj).SmallScrollSizeType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((AxisDataView)obj).SmallScrollSizeType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the small scroll movement.
					if(!set)
						return ((AxisDataView)obj).SmallScrollSizeType;
				}
				if(componentName == 20924)
				{
					if(set)
					{
						((AxisDataView)obj).SmallScrollMinSize = (double)SerializationHost.ReadConvertValue(((AxisDataView)obj).SmallScrollMinSize, value, serializer);
						handled = true;
					}
//*** Gets or sets a minimum small scroll movement size. In the units of
//*** "SmallScrollMinSizeType" property.
					if(!set)
						return ((AxisDataView)obj).SmallScrollMinSize;
				}
				if(componentName == -532)
				{
					if(set)
					{
						((AxisDataView)obj).SmallScrollMinSizeType = (DateTimeIntervalType)SerializationHost.ReadConvertValue(((AxisDataView)obj).SmallScrollMinSizeType, value, serializer);
						handled = true;
					}
//*** Gets or sets a type of the minimum small scroll movement size.
					if(!set)
						return ((AxisDataView)obj).SmallScrollMinSizeType;
				}
			}
			#endregion
			#region IAxisScrollBar
			if(!handled && obj is AxisScrollBar)
			{
				if(componentName == 12508)
				{
					if(set)
					{
						((AxisScrollBar)obj).PositionInside = (bool)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).PositionInside, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating the position of the scrollbar.
					if(!set)
						return ((AxisScrollBar)obj).PositionInside;
				}
				if(componentName == 23374)
				{
					if(set)
					{
						((AxisScrollBar)obj).Enabled = (bool)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).Enabled, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether the scroll bar is enabled.
					if(!set)
						return ((AxisScrollBar)obj).Enabled;
				}
				if(componentName == 14606)
				{
					if(set)
					{
						((AxisScrollBar)obj).Buttons = (ScrollBarButtonStyle)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).Buttons, value, serializer);
						handled = true;
					}
//*** Gets or sets a style of the scroll bar buttons.
					if(!set)
						return ((AxisScrollBar)obj).Buttons;
				}
				if(componentName == -23192)
				{
					if(set)
					{
						((AxisScrollBar)obj).Size = (double)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).Size, value, serializer);
						handled = true;
					}
//*** Gets or sets a height of the scroll bar when it is positioned along
//*** X-axis and a width of the scroll bar when it is positioned along Y-axis.
					if(!set)
						return ((AxisScrollBar)obj).Size;
				}
				if(componentName == 26980)
				{
					if(set)
					{
						((AxisScrollBar)obj).ButtonColor = (Color)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).ButtonColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a color for scroll bar buttons.
					if(!set)
						return ((AxisScrollBar)obj).ButtonColor;
				}
				if(componentName == -6776)
				{
					if(set)
					{
						((AxisScrollBar)obj).LineColor = (Color)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).LineColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a line color of the scroll bar.
					if(!set)
						return ((AxisScrollBar)obj).LineColor;
				}
				if(componentName == 10821)
				{
					if(set)
					{
						((AxisScrollBar)obj).BackColor = (Color)SerializationHost.ReadConvertValue(((AxisScrollBar)obj).BackColor, value, serializer);
						handled = true;
					}
//*** Gets or sets a background color of the scroll bar.
					if(!set)
						return ((AxisScrollBar)obj).BackColor;
				}
			}
			#endregion
			#region IChartArea3D
			// A write replaces the whole 3D style object. Its fields are reached through the
			// ChartArea3DStyle block below.
			if(!handled && obj is ChartArea3D)
			{
				if(componentName == 31688)
				{
					if(set)
					{
						((ChartArea3D)obj).Area3DStyle = (ChartArea3DStyle)SerializationHost.ReadConvertValue(((ChartArea3D)obj).Area3DStyle, value, serializer);
						handled = true;
					}
//*** Get 3D settings for this chart area.
					if(!set)
						return ((ChartArea3D)obj).Area3DStyle;
				}
			}
			#endregion
			#region IChartArea3DStyle
			if(!handled && obj is ChartArea3DStyle)
			{
				if(componentName == -15773)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).Enable3D = (bool)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).Enable3D, value, serializer);
						handled = true;
					}
//*** Represents whether the chart area is three-dimensional.
					if(!set)
						return ((ChartArea3DStyle)obj).Enable3D;
				}
				if(componentName == 11911)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).RightAngleAxes = (bool)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).RightAngleAxes, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether this chart area has right angle
//*** axes.
					if(!set)
						return ((ChartArea3DStyle)obj).RightAngleAxes;
				}
				if(componentName == 32544)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).Clustered = (bool)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).Clustered, value, serializer);
						handled = true;
					}
//*** Gets or sets a value indicating whether three dimensional series should
//*** be clustered.
					if(!set)
						return ((ChartArea3DStyle)obj).Clustered;
				}
				if(componentName == -19995)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).Light = (LightStyle)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).Light, value, serializer);
						handled = true;
					}
//*** Gets or sets the lightning mode.
					if(!set)
						return ((ChartArea3DStyle)obj).Light;
				}
				if(componentName == -28257)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).Perspective = (int)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).Perspective, value, serializer);
						handled = true;
					}
//*** Gets or sets a perspective of the chart.
					if(!set)
						return ((ChartArea3DStyle)obj).Perspective;
				}
				if(componentName == 30056)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).XAngle = (int)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).XAngle, value, serializer);
						handled = true;
					}
//*** Gets or sets the rotation angle relative to the X axis.
					if(!set)
						return ((ChartArea3DStyle)obj).XAngle;
				}
				if(componentName == 13385)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).YAngle = (int)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).YAngle, value, serializer);
						handled = true;
					}
//*** Gets or sets the rotation angle relative to the Y axis.
					if(!set)
						return ((ChartArea3DStyle)obj).YAngle;
				}
				if(componentName == -16441)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).WallWidth = (int)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).WallWidth, value, serializer);
						handled = true;
					}
//*** Gets or sets the width of the chart's walls.
					if(!set)
						return ((ChartArea3DStyle)obj).WallWidth;
				}
				if(componentName == 22232)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).PointDepth = (int)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).PointDepth, value, serializer);
						handled = true;
					}
//*** Gets or sets chart element depth.
					if(!set)
						return ((ChartArea3DStyle)obj).PointDepth;
				}
				if(componentName == -11604)
				{
					if(set)
					{
						((ChartArea3DStyle)obj).PointGapDepth = (int)SerializationHost.ReadConvertValue(((ChartArea3DStyle)obj).PointGapDepth, value, serializer);
						handled = true;
					}
//*** Gets or sets the gap between series values.
					if(!set)
						return ((ChartArea3DStyle)obj).PointGapDepth;
				}
			}
			#endregion

			// This is reached when no branch wrote a value. A write with an unknown key, a
			// read-only key, or a type/key pair that is not listed throws, naming the object's
			// runtime type. A read that matches nothing returns null instead.
			if(!handled)
			{
				// If obj is null, every type test fails. A write then throws
				// NullReferenceException from obj.GetType() rather than the message, while a read
				// returns null.
				if(set)
					throw new InvalidOperationException(StringDecoder.Decode("ᒬᓊᓗᒐᓝᒉᓜᓎᓛᓒᓊᓕᓒᓣᓎᒉᓘᓋᓓᓎᓌᓝᒉᓘᓏᒉᓝᓢᓙᓎᒉ") + obj.GetType());
			}
			// Null here means only that no branch matched the read. A property whose own value is
			// null returns from its branch earlier, so the two cases look the same to the caller.
			return null;
		}

	#endregion
	}
}
