using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace App.ChartStyling
{
	#region StackedChartType class

	/// <summary>
	/// Class StackedColumn chart type. Derived from IChartType.
	/// </summary>
	internal class StackedChartType : IChartType
	{
		/// <summary>
		/// Round label values to two decimals when no label format is set.
		/// </summary>
		protected bool RoundLabelValues;

		/// <summary>
		/// Set while the chart type is painted; limits stacking to the current stack group.
		/// </summary>
		internal bool IsPainting;

		/// <summary>
		/// Names of all stack groups of this chart type.
		/// </summary>
		internal ArrayList SeriesNames;

		#region IChartType implementation

		/// <summary>
		/// Chart type name.
		/// </summary>
		public virtual string Name {get{return StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒬᓘᓕᓞᓖᓗ");}}

		/// <summary>
		/// Function gets image for this chart types in Palette.
		/// </summary>
		/// <param name="registry">Chart types registry.</param>
		/// <returns>Image.</returns>
		public virtual Image GetImage(ChartTypeRegistry registry)
		{
			// The resource key is Name plus a fixed suffix, so a derived type that overrides Name
			// looks up its own image.
			return (Image) registry.ResourceManager.GetObject(this.Name + StringDecoder.Decode("ᒬᓑᓊᓛᓝᒽᓢᓙᓎ"));
		}

		/// <summary>
		/// Indicates it's a stacked chart type.
		/// </summary>
		public virtual bool Stacked {get{return true;}}

		/// <summary>
		/// Indicates that stacked groups are supported.
		/// </summary>
		public virtual bool SupportStackedGroups{get{return true;}}

		/// <summary>
		/// Indicates it's a stacked sign chart type.
		/// </summary>
		public bool StackSign {get{return true;}}

		/// <summary>
		/// Indicates that chart type require axes for drawing.
		/// </summary>
		public virtual bool RequireAxes{get{return true;}}
		
		/// <summary>
		/// Set to true if "Y" values of series using this chart type 
		/// can be placed on secondary Y axis.
		/// </summary>
		public virtual bool SecondYScale{get{return false;}}
		
		/// <summary>
		/// Checks if chart type is drawn on circular area.
		/// This flag doesn't indicate if chart type is Polar or Radar.
		/// </summary>
		public bool CircularChartArea{get{return false;}}

		/// <summary>
		/// Indicates if chart type support logarithmic axes
		/// </summary>
		public virtual bool SupportLogarithmicAxes
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Switch "primary/seconadry" series values for axes.
		/// </summary>
		public virtual bool SwitchValueAxes
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Set to true to draw series points side by side, otherwise 
		/// they will overlapp each other.
		/// </summary>
		public bool SideBySideSeries
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Will add data points to legend.
		/// </summary>
		public virtual bool DataPointsInLegend
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Extra Y values connected to YAxis. Independent for the axis scale and minimum/maximum.
		/// </summary>
		public virtual bool ExtraYValuesConnectedToYAxis
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Values should be drawned in 100% mode
		/// </summary>
		public virtual bool HundredPercent
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Values should be drawned in 100% mode with supporting negative values. 
		/// </summary>
		public virtual bool HundredPercentSupportNegative
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Apply colors from palette instead of Series color
		/// </summary>
		public virtual bool ApplyPaletteColorsToPoints
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Legend image drawing style.
		/// </summary>
		/// <param name="series">Related series to get the legend image style for.</param>
		/// <returns>Image drawing style.</returns>
		public virtual LegendImageStyle GetLegendImageStyle(Series series)
		{
			return LegendImageStyle.Rectangle;
		}

		/// <summary>
		/// How many Y values per point.
		/// </summary>
		public virtual int YValuesPerPoint
		{
			get
			{
				return 1;
			}
		}
	    
		/// <summary>
		/// Zero drawning requires complex line crossing (positive and negative areas must be separated).
		/// </summary>
		public virtual bool ZeroCrossing
		{
			get
			{
				return true;
			}
		}

	    /// <summary>
		/// Current stacked y value used for stacked charts. 
		/// </summary>
		protected double		PositiveRunningSum = double.NaN;

	    /// <summary>
		/// Current negative stacked y value used for stacked charts. 
		/// </summary>
		protected double		NegativeRunningSum = double.NaN;

		/// <summary>
		/// Stack group name of the current processing series
		/// </summary>
		internal string			CurrentSeriesName = String.Empty;

		/// <summary>
		/// Paints the chart type
		/// </summary>
		/// <param name="graph">Chart graphics</param>
		/// <param name="common">Common elements</param>
		/// <param name="area">Chart area</param>
		/// <param name="seriesToDraw">Series to draw</param>
		public virtual void Paint( ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw )
		{
			// Makes GetYValue count only series of the stack group in CurrentSeriesName. Nothing
			// here clears the flag after painting.
			IsPainting = true;

			// Round rectangle values
			RectangleF absPlotAreaRect = graph.GetAbsoluteRectangle( area.Position.ToRectangleF() );
			float				rightSide;
			float				bottomSide;
			// Right and bottom are taken before X and Y are floored, because flooring X and Y
			// would move them. The rectangle grows outward to whole pixels: X 10.4 and Right 200.6
			// become X 10 and Width 191.
			rightSide = (float)Math.Ceiling(absPlotAreaRect.Right);
			bottomSide = (float)Math.Ceiling(absPlotAreaRect.Bottom);
			absPlotAreaRect.X = (float)Math.Floor(absPlotAreaRect.X);
			absPlotAreaRect.Width = rightSide - absPlotAreaRect.X;
			absPlotAreaRect.Y = (float)Math.Floor(absPlotAreaRect.Y);
			absPlotAreaRect.Height = bottomSide - absPlotAreaRect.Y;
			graph.SetClip(absPlotAreaRect);

			// Three passes run in this order: shadows, then column bodies, then labels. Every
			// shadow lies under every column, and labels sit on top of all columns. In 3D only the
			// second pass draws.
			Draw( false, graph, common, area, true, false, seriesToDraw );
			Draw( false, graph, common, area, false, false, seriesToDraw );
			Draw( false, graph, common, area, false, true, seriesToDraw );

			graph.ResetClip();
		}

		/// <summary>
		/// Draw the chart type
		/// </summary>
		/// <param name="backPaint">Paint column body</param>
		/// <param name="graph">Chart graphics</param>
		/// <param name="common">Common elements</param>
		/// <param name="area">Chart area</param>
		/// <param name="shadowPaint">Paint shadows of the columns</param>
		/// <param name="borderPaint">Paint borders of the columns</param>
		/// <param name="seriesToDraw">Series to draw</param>
		private void Draw(bool backPaint, ChartGraphics graph, CommonElements common, ChartArea area, bool shadowPaint, bool borderPaint, Series seriesToDraw)
		{
			// Check if at least one series uses different axes
			bool	differentChartTypes = false;
			AxisType xAxisType = AxisType.Primary;
			AxisType yAxisType = AxisType.Primary;
			string xSubAxisName = String.Empty;
			string ySubAxisName = String.Empty;
			int seriesIndex;

			for(seriesIndex = 0; seriesIndex < common.DataManager.Series.Count; ++seriesIndex)
			{
				Series ser = common.DataManager.Series[seriesIndex];
				if(String.Compare(ser.ChartType, Name, true, CultureInfo.InvariantCulture ) == 0 &&
					ser.ChartArea == area.Name &&
					ser.IsVisible())
				{
					// Axis values are copied only when the first series of the collection matches.
					// Otherwise the other series are compared with primary axes and empty sub-axis
					// names.
					if(seriesIndex == 0)
					{
						xAxisType = ser.XAxisType;
						yAxisType = ser.YAxisType;
						xSubAxisName = ser.XSubAxisName;
						ySubAxisName = ser.YSubAxisName;
					}
					else if(
						xAxisType != ser.XAxisType ||
						yAxisType != ser.YAxisType ||
						xSubAxisName != ser.XSubAxisName ||
						ySubAxisName != ser.YSubAxisName )
					{
						differentChartTypes = true;
						break;
					}
				}
			}

			// If different axes are used, add the axes to the stack group name
			if(differentChartTypes)
			{
				foreach(Series ser in common.DataManager.Series)
				{
					if(String.Compare(ser.ChartType, Name, true, CultureInfo.InvariantCulture ) == 0 &&
						ser.ChartArea == area.Name &&
						ser.IsVisible())
					{
						string nameOfCurrentProcessingsSeries = GetStackGroupName(ser);
						// Puts the axis types and sub-axis names in front of the group name, so
						// series on different axes never stack together even when their group
						// names match. The last separator lets the original name be cut back out
						// after drawing.
						nameOfCurrentProcessingsSeries = 
							StringDecoder.Decode("ᓈᓁᓈ") + ser.XAxisType.ToString() + ser.XSubAxisName + 
							StringDecoder.Decode("ᓈᓂᓈ") + ser.YAxisType.ToString() + ser.YSubAxisName +
							StringDecoder.Decode("ᓈᓈ") + nameOfCurrentProcessingsSeries;

						ser[StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = nameOfCurrentProcessingsSeries;
					}
				}
			}

			// Find all stack group names for the stacked columns
			SeriesNames = new ArrayList();
			foreach(Series ser in common.DataManager.Series)
			{
				if(String.Compare(ser.ChartType, Name, true, CultureInfo.InvariantCulture ) == 0 &&
					ser.ChartArea == area.Name &&
					ser.IsVisible())
				{
					string nameOfCurrentProcessingsSeries = GetStackGroupName(ser);
					if(!SeriesNames.Contains(nameOfCurrentProcessingsSeries))
					{
						// The list keeps the order of first appearance in the series collection,
						// and a group's position in it picks its horizontal slot at each X.
						SeriesNames.Add(nameOfCurrentProcessingsSeries);
					}
				}
			}
			
			// Draw series in 3D
			if(area.Area3DStyle.Enable3D)
			{
				if(!shadowPaint)
				{
					Draw3D(backPaint, graph, common, area, borderPaint, seriesToDraw);
				}
				goto RestoreStackGroupNames;
			}

			// Get all series of this chart type
			string[] axesNamesToUse = (string[])area.GetAxesNames(Name).ToArray(typeof(string));

			// Get the number of points to process
			int serviesesToProcess = common.DataManager.Series.GetNumberOfPoints( axesNamesToUse );

			// Check if all extra Y values are connected to the YAxis
			bool alExtraYValuesConnectedToYAxis = area.CheckAllExtraYValuesConnectedToYAxis(axesNamesToUse);

			// loop through all points of the current series values
			for(int pointIndex = 0; pointIndex < serviesesToProcess; ++pointIndex)
			{
				// for each series point process all the stack groups
				for(int seriesIndex2 = 0; seriesIndex2 < SeriesNames.Count; ++seriesIndex2)
				{
					// Save name of the current processing stack group
					this.CurrentSeriesName = (string)SeriesNames[seriesIndex2];

					// Stack tops start at zero for each point and each stack group.
					int currentStackSeriesIndex = 0;
					double topLastPointPositionTruePositive = 0.0;
					double topLastPointPositionTrueNegative = 0.0;
					foreach( Series currentSeries in common.DataManager.Series)
					{
						// Check if the series is of the proper type and is a visible one
						if(String.Compare(currentSeries.ChartType, Name, true, CultureInfo.InvariantCulture ) != 0 ||
							currentSeries.ChartArea != area.Name ||
							!currentSeries.IsVisible() ||
							pointIndex >= currentSeries.Points.Count ) 
						{
							// Series shorter than pointIndex are skipped for this point.
							continue;
						}

						string currentSeriesName = GetStackGroupName(currentSeries);
						if( currentSeriesName != this.CurrentSeriesName )
						{
							continue;
						}

						// Get series point at new position
						DataPoint sp = currentSeries.Points[pointIndex];
						// Stays NaN when the rectangle can't be built and the point is skipped.
						sp.positionRel = new PointF(float.NaN, float.NaN);

						// Get axes used by the current series
						Axis AxisY2 = area.GetAxis(AxisName.Y, currentSeries.YAxisType, currentSeries.YSubAxisName);
						Axis AxisX2 = area.GetAxis(AxisName.X, currentSeries.XAxisType, currentSeries.XSubAxisName);

						// Get the interval between points
						bool	logCustomIntervalReached = false;
						double	logIntervalOffset = 1.0;
						if(!alExtraYValuesConnectedToYAxis)
						{

							// Series with a single point
							if(currentSeries.Points.Count == 1)
							{
								// Date and time X values
								if(currentSeries.XValueType == ChartValueTypes.Date ||
									currentSeries.XValueType == ChartValueTypes.DateTime ||
									currentSeries.XValueType == ChartValueTypes.Time)
								{
									// Recalculate axis interval
									ArrayList usedAxesNames = area.GetAxesNames(Name);
									// A single date or time point gives no spacing to measure, so
									// the interval comes from the recalculated axis scale.
									area.RecalculateAxesScale(usedAxesNames, AxisX2.Logarithmic, AxisX2.LogarithmBase, true, out logCustomIntervalReached);

									// Set interval depending if custom interval is set
									if(!Double.IsNaN(AxisX2.intervalData.Interval) && AxisX2.intervalData.IntervalType != DateTimeIntervalType.NotSet)
									{
										logIntervalOffset = AxisX2.CalcInterval(AxisX2.ScaleView.Size, AxisX2.intervalData.Interval, AxisX2.intervalData.IntervalType);

										// Minimum interval for milliseconds series is 1
										if(AxisX2.intervalData.IntervalType == DateTimeIntervalType.Milliseconds &&
											logIntervalOffset < 1.0)
										{
											// A millisecond interval below one is raised to 1.
											logIntervalOffset = 1.0;
										}
									}
									else
									{
										logIntervalOffset = AxisX2.CalcInterval(AxisX2.ScaleView.Size, AxisX2.Interval, AxisX2.IntervalType);
									}
								}
								else
								{
									logIntervalOffset = area.GetPointsInterval(AxisX2.Logarithmic, AxisX2.LogarithmBase);
								}
							}
							else
							{
								logIntervalOffset = area.GetPointsInterval(AxisX2.Logarithmic, AxisX2.LogarithmBase);
							}	
						}

						// Calculate bar width
						double barWidth = currentSeries.GetPointWidth(graph, AxisX2, logIntervalOffset, 0.8);
						// Each stack group gets an equal share of the point width, so all groups
						// fit side by side in the space of one column.
						barWidth /= SeriesNames.Count;

						// Fire the pre-paint event
						if(!backPaint) 
						{
							// Paint passes backPaint false in every pass, so the pre-paint and
							// post-paint events fire for each point in each of the three passes.
							common.Chart.CallOnPrePaint(currentSeries, new ChartPaintEventArgs( graph, common, area.Position ));
						}

						// Get real Y value
						double yValue = GetYValue( common, area, currentSeries, sp, pointIndex, 0);

						// Check if it's stacked chart type
						if(currentStackSeriesIndex != 0) 
						{
							// Add current stacking width to the Y value
							if(yValue >= 0)
							{
								yValue += topLastPointPositionTruePositive;
							}
							else
							{
								yValue += topLastPointPositionTrueNegative;
							}
						}

						// Check data point value
						bool yValueIsOutSideOfViewPort = false;
						// Keeps the stacked value from before the log conversion and clamping. The
						// next series then stacks on the real top even when this column is cut at
						// the view edge.
						double initialYValue = yValue;
						yValue = AxisY2.GetLogValue(yValue);
						if(!yValueIsOutSideOfViewPort || !borderPaint)
						{
							if(yValue > AxisY2.ViewMaximum) 
							{
								yValue = AxisY2.ViewMaximum;
							}
							if(yValue < AxisY2.ViewMinimum) 
							{
								yValue = AxisY2.ViewMinimum;
							}
						}
						// Get Y coordinates
						double top = AxisY2.GetLinearPosition(yValue);
						double bottom = 0;
						if(currentStackSeriesIndex == 0)
						{
							if( yValueIsOutSideOfViewPort && borderPaint)
							{
								bottom = 0.0;
							}
							else
							{
								// The first column of a stack starts at the axis crossing. Later
								// ones start at the previous top of the same sign, in data units.
								bottom = AxisY2.Crossing;
							}
						}
						else
						{
							// The sign of the point's own value, not of the stacked total, picks
							// the positive or the negative stack.
							if(GetYValue( common, area, currentSeries, sp, pointIndex, 0) >= 0 )
							{
								bottom = topLastPointPositionTruePositive;
							}
							else
							{
								bottom = topLastPointPositionTrueNegative;
							}
						}
						double bottomPosition = AxisY2.GetPosition(bottom);

						// Get X coordinates
						double xValue = sp.XValue;

						if( alExtraYValuesConnectedToYAxis ) 
						{
							// When extra Y values are tied to the Y axis, points are placed by
							// index, one unit apart starting at 1, and the interval stays 1.
							xValue = pointIndex + 1;
						}
						double xLeft = AxisX2.GetPosition(xValue);
						if(SeriesNames.Count > 1)
						{
							// Shifts the center into the group's slot. With 2 groups of width 4
							// around X 50, group 0 is centered at 48 and group 1 at 52.
							xLeft = xLeft - (barWidth * SeriesNames.Count) / 2.0 + barWidth / 2.0 + seriesIndex2 * barWidth;
						}

						// Get logarithmic X value
						xValue = AxisX2.GetLogValue(xValue);

						// Calculate rectangle
						RectangleF rect = RectangleF.Empty;
						try
						{
							rect.X = (float)(xLeft - barWidth / 2);
							rect.Width = (float)barWidth;
							if(bottomPosition < top)
							{
								rect.Y = (float)bottomPosition;
								rect.Height = (float)top - rect.Y;
							}
							else
							{
								rect.Y = (float)top;
								rect.Height = (float)bottomPosition - rect.Y;
							}
						}
						catch (Exception)
						{
							// The stack index still advances here, but the running tops keep their
							// values, so the next series stacks on the last recorded top.
							++currentStackSeriesIndex;
							continue;
						}
						sp.positionRel = new PointF((float)(xLeft), rect.Top);
									
						// Process only if graphic mode is on
						if(common.ProcessModePaint)
						{									

							// Check if bar position is out of the view port
							bool outsideViewPort = false; 
							if(xValue < AxisX2.ViewMinimum || 
								xValue > AxisX2.ViewMaximum ||
								(yValue < AxisY2.ViewMinimum && bottom < AxisY2.ViewMinimum) ||
								(yValue > AxisY2.ViewMaximum && bottom > AxisY2.ViewMaximum)) 
							{
								outsideViewPort = true;
							}
							
							// Draw
							if(!outsideViewPort) 
							{
								// Get shadow offset
								int shadowOffset = 0;
								if(shadowPaint)
								{
									shadowOffset = currentSeries.ShadowOffset;
								}

								// Check if graphics was clipped out
								if ( !borderPaint )
								{
									bool clippingAdded = false;
									// Clips to the area only when the column crosses its edge, and
									// resets only a clip added here.
									if(rect.X < area.Position.X ||
										rect.Right > area.Position.Right() ||
										rect.Y < area.Position.Y ||
										rect.Bottom > area.Position.Bottom())
									{
										graph.SetClip(area.Position.ToRectangleF());
										clippingAdded = true;
									}

									// Draw column
									graph.StartHotRegion(sp);
									graph.StartAnimation();
									// A zero shadow offset draws nothing in the shadow pass. In
									// that pass the fill is transparent so that only the shadow
									// shows.
									if( !shadowPaint || shadowOffset != 0)
									{
										graph.FillRectangle(rect, 
											!shadowPaint ? sp.Color : Color.Transparent,
											sp.BackHatchStyle,
											sp.BackImage,
											sp.BackImageMode,
											sp.BackImageTranspColor,
											sp.BackImageAlign,
											sp.BackGradientType,
											!shadowPaint ? sp.BackGradientEndColor : Color.Transparent,
											sp.BorderColor, sp.BorderWidth,
											sp.BorderStyle,
											currentSeries.ShadowColor,
											shadowOffset, PenAlignment.Inset,
											(shadowPaint) ? BarDrawingStyle.Default : ChartGraphics.GetBarDrawingStyle(sp), true);
									}
									graph.StopAnimation();
									graph.EndHotRegion();

									if(clippingAdded)
									{
										graph.ResetClip();
									}
								}
								else
								{
									graph.StartAnimation();
									DrawPointLabel( common, graph, area, sp, pointIndex, currentSeries, rect );
									graph.StopAnimation();
								}
							}
						}

						// Add the hot region
						if(common.ProcessModeRegions && !shadowPaint && !borderPaint) 
						{
							common.HotRegionsList.AddHotRegion(graph, rect, sp, currentSeries.Name, pointIndex );
						}

						// Fire the post-paint event
						if(!backPaint) 
						{
							common.Chart.CallOnPostPaint(currentSeries, new ChartPaintEventArgs( graph, common, area.Position ));
						}

						++currentStackSeriesIndex;
					
						// Remember the top of the stack
						if(GetYValue( common, area, currentSeries, sp, pointIndex, 0) >= 0)
						{
							topLastPointPositionTruePositive = initialYValue;
						}
						else
						{
							topLastPointPositionTrueNegative = initialYValue;
						}
					}
				}
			}

			// Restore the original stack group names
			RestoreStackGroupNames:
			if(differentChartTypes)
			{
				foreach( Series currentSeries in common.DataManager.Series)
				{
					// Check if the series is of the proper type and is a visible one
					if(String.Compare(currentSeries.ChartType, Name, true, CultureInfo.InvariantCulture ) != 0 ||
						currentSeries.ChartArea != area.Name ||
						!currentSeries.IsVisible() ) 
					{
						continue;
					}

					string currentSeriesName = GetStackGroupName(currentSeries);
					// Cuts the name after the first occurrence of the separator added before
					// drawing. A name that was empty is removed as an attribute rather than stored
					// empty, so the series goes back to having no group.
					int separatorIndex = currentSeriesName.IndexOf(StringDecoder.Decode("ᓈᓈ"), StringComparison.Ordinal);
					if( separatorIndex >= 0 )
					{
						currentSeriesName = currentSeriesName.Substring(separatorIndex + 2);
					}

					if( currentSeriesName.Length > 0 )
					{
						currentSeries[StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = currentSeriesName;
					}
					else
					{
						currentSeries.DeleteAttribute(StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ"));
					}
				}
			}
		}


		/// <summary>
		/// Get all visible series of the chart type in the chart area that belong to the stack group
		/// </summary>
		internal static Series[] GetSeriesByGroup( CommonElements common, string sortingSeriesName, string chartType, string chartArea )
		{
			// Keeps the order of the series collection.
			ArrayList matchedSeries = new ArrayList();
			foreach( Series series in common.DataManager.Series )
			{
				// Compare the series' chart type, chart area and stack group.
				if(String.Compare(series.ChartType, chartType, true, CultureInfo.InvariantCulture ) == 0 &&
					chartArea == series.ChartArea &&
					series.IsVisible() &&
					GetStackGroupName(series) == sortingSeriesName)
				{
					matchedSeries.Add( series );
				}
			}

			// Convert matchedSeries from an ArrayList to an Series[]
			int matchedSeriesIdx = 0;
			Series[] series1 = new Series[ matchedSeries.Count ];
			foreach( Series series2 in matchedSeries )
			{
				series1[ matchedSeriesIdx++ ] = series2;
			}
			return series1;
		}

		/// <summary>
		/// Gets the stack group name of the series
		/// </summary>
		/// <param name="ser">Related series</param>
		/// <returns>Stack group name</returns>
		internal static string GetStackGroupName( Series ser )
		{
			string index = string.Empty;
			// Series without the attribute all return an empty name and so share one group.
			if(ser.IsAttributeSet(StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ")))
			{
				index = ser[StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ")];
			}

			return index;
		}

		/// <summary>
		/// Is current series stack or not
		/// </summary>
		/// <param name="ser">Series to check</param>
		/// <returns>True is series are stack based</returns>
		internal static bool IsStackedSeries( Series ser )
		{
			// Only these four types count as stacked.
			if( ser.Type == SeriesChartType.StackedColumn || 
				ser.Type == SeriesChartType.StackedColumn100 ||
				ser.Type == SeriesChartType.StackedBar ||
				ser.Type == SeriesChartType.StackedBar100 )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Draw a text label near the specified point.
		/// </summary>
		/// <param name="common">Chart common elements.</param>
		/// <param name="graph">Chart Graphics object</param>
		/// <param name="area">Chart area object.</param>
		/// <param name="point">Draw label for this data point.</param>
		/// <param name="ind">Index of the current point.</param>
		/// <param name="series">Point series.</param>
		/// <param name="position">Label position.</param>
		public void DrawPointLabel(CommonElements common, ChartGraphics graph, ChartArea area, DataPoint point, int ind, Series series, RectangleF position)
		{
			// Create string format
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			// Set clipping for all subsequent draw operations
			Region prevClip = graph.Clip;
			// A new Region is unbounded, so labels are not cut by the plot-area clip set in Paint.
			// The old clip is restored at the end.
			graph.Clip = new Region();

			// Draw labels
			if(point.ShowLabelAsValue || point.Label.Length > 0)
			{
				// get pixel coordinates
				string valText;
				if(point.Label.Length == 0)
				{
					// Labels show the point's own value, not the stacked total, because 2D
					// GetYValue doesn't stack.
					double val = GetYValue( common, area, series, point, ind, 0);
					if(RoundLabelValues && point.LabelFormat.Length == 0)
					{
						// Round the value when no format is set
						val = Math.Round( val, 2 );
					}
					valText = LabelFormatter.FormatLabel( series.chart, point, val, point.LabelFormat, series.YValueType, ChartElementType.DataPoint );
				}
				else
				{
					valText = point.ReplaceKeywords(point.Label);
				}

				// Calculate label position
				PointF pos = PointF.Empty;
				pos.X = position.X + position.Width / 2;
				pos.Y = position.Y + position.Height / 2;
				
				int angle = point.FontAngle;

				if(valText.Trim().Length != 0)
				{
					SizeF textSize = SizeF.Empty;

					// Draw only if the position is set
					if(!pos.IsEmpty)
					{
						PointF absPoint = graph.GetAbsolutePoint( pos );

						// Check anti-aliasing
						if( graph.TextRenderingHint != System.Drawing.Text.TextRenderingHint.AntiAlias ) 
						{
							// Without anti-aliasing, X snaps up to the next whole pixel and then
							// moves one pixel right.
							absPoint.X = (float)Math.Ceiling(absPoint.X) + 1;
							pos = graph.GetRelativePoint( absPoint );
						}

						// Calculate text size
						if(textSize.IsEmpty)
						{
							using( StringFormat format1 = new StringFormat( StringFormat.GenericTypographic ) )
							{
								textSize = graph.GetRelativeSize(graph.MeasureString(valText, point.Font, new SizeF(1000, 1000), format1));					
							}
						}

						// Calculate position
						RectangleF rect = RectangleF.Empty;
						{
							SizeF labelSize = new SizeF( textSize.Width, textSize.Height );
							labelSize.Height += textSize.Height / 8;
							// Pads the box by 1/8 of the text height and one average character
							// width. Text 40 wide and 16 high with 4 characters gives a 50 by 18
							// box, raised by 1/10 of the text height. valText is never empty here,
							// as the trimmed check above ensures.
							labelSize.Width += labelSize.Width/valText.Length;

							rect = new RectangleF( pos.X - labelSize.Width / 2, pos.Y - labelSize.Height / 2 - textSize.Height / 10, labelSize.Width, labelSize.Height );

							using( SolidBrush brush = new SolidBrush(point.FontColor) )
							{
								graph.DrawPointLabelStringRel(common, valText, point.Font, brush, pos, sf, angle, rect, point.LabelBackColor, point.LabelBorderColor, point.LabelBorderWidth, point.LabelBorderStyle, series, point, ind);
							}
						}
					}
				}
			}

			// Reset old clipping region
			graph.Clip.Dispose();
			graph.Clip = prevClip;
			prevClip = null;
			sf.Dispose();
			sf = null;
		}

		/// <summary>
		/// Returns Y value used to calculate top position of the specified column.
		/// </summary>
		/// <param name="common">Common classes</param>
		/// <param name="area">Chart area</param>
		/// <param name="series">Series</param>
		/// <param name="point">Point</param>
		/// <param name="pointIndex">Point index</param>
		/// <param name="yValueIndex">Y value to return</param>
		/// <returns>Y value that should be used for Top position calculation of the column</returns>
		public virtual double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
		{
			double yValue = double.NaN;

			// In 2D, and for 3D label text (index -2), the point's own value is returned without
			// stacking; in 2D the stacking is done by Draw. Empty points get a filled-in value
			// instead.
			if(!area.Area3DStyle.Enable3D || yValueIndex == -2) 
			{
				// Use the point value or a value for the empty point
				if(!point.Empty)
				{
					return point.YValues[0];
				}

				return this.GetInterpolatedValue(point, pointIndex, yValueIndex);
			}
			else
			{
				if(yValueIndex == -1) 
				{	//bottom
					Axis AxisY = area.GetAxis(AxisName.Y, series.YAxisType, series.YSubAxisName);
					double YBottom = AxisY.Crossing;
					yValue = GetYValue(common, area, series, point, pointIndex, 0);
					if(yValue >= 0)
					{
						if(!double.IsNaN(this.PositiveRunningSum)) 
						{
							YBottom = this.PositiveRunningSum;
						}
					}
					else
					{
						if(!double.IsNaN(this.NegativeRunningSum)) 
						{
							YBottom = this.NegativeRunningSum;
						}
					}
					// Returns the column height, not its bottom. The index 0 call above leaves the
					// running sum of the series stacked before this one, so a caller gets the
					// bottom as top minus this value. For series values 3 then 4, the second
					// series gets top 7, height 4 and bottom 3.
					return yValue - YBottom;
				}

				//yValueIndex == 0
				this.PositiveRunningSum = Double.NaN;
				this.NegativeRunningSum = Double.NaN;
				foreach(Series ser in common.DataManager.Series)
				{
					if(string.Compare(series.ChartArea,ser.ChartArea,true,CultureInfo.CurrentCulture) == 0 && 
						string.Compare(series.ChartType,ser.ChartType,true,CultureInfo.InvariantCulture) == 0  && 
						ser.IsVisible())
					{
						string nameOfCurrentProcessingSeries = GetStackGroupName(ser);
						if(this.IsPainting && nameOfCurrentProcessingSeries != CurrentSeriesName)
						{
							continue;
						}
                    
						if(Double.IsNaN(yValue)) 
						{
							if(ser.Points.Count >= pointIndex + 1) 
							{
								yValue = ser.Points[pointIndex].YValues[0];
							}
							else 
							{
								yValue = 0.0;
							}
						} 
						else 
						{
							yValue = ser.Points[pointIndex].YValues[0];
							if(yValue >= 0)
							{
								if(!double.IsNaN(this.PositiveRunningSum)) 
								{
									yValue += this.PositiveRunningSum;
								}
							}
							if( yValue < 0)
							{
								if(!double.IsNaN(this.NegativeRunningSum)) 
								{
									yValue += this.NegativeRunningSum;
								}
							}
						}

						// Stops at the requested series before storing its value, so the running
						// sums hold only the series before it. The index -1 branch reads them.
						if(string.Compare(series.Name,ser.Name,true,CultureInfo.CurrentCulture) == 0)
						{
							break;
						}
						
						if(yValue >= 0)
						{
							this.PositiveRunningSum = yValue;
						}
						if(yValue < 0)
						{
							this.NegativeRunningSum = yValue;
						}
					}
				}
			}
			return yValue;
		}

		#endregion

		#region 3D Methods implementation

		#region 3D Draw Chart Type

		/// <summary>
		/// Draw three-dimensional column series using the axonometric projection
		/// </summary>
		/// <param name="backPaint">Paint column body</param>
		/// <param name="graph">Chart graphics</param>
		/// <param name="common">Common elements</param>
		/// <param name="area">Chart area</param>
		/// <param name="borderPaint">Paint borders of the columns</param>
		/// <param name="seriesToDraw">Series to draw</param>
		private void Draw3D(bool backPaint, ChartGraphics graph, CommonElements common, ChartArea area, bool borderPaint, Series seriesToDraw)
		{
			// Borders are drawn only together with the back paint
			if(borderPaint && !backPaint) 
			{
				// Paint calls this for the body pass and the label pass, both with backPaint
				// false. The label-pass call returns here, so bodies and labels both come from the
				// body pass.
				return;
			}

			// Get all used series names
			ArrayList axesNamesToUse = null;
			axesNamesToUse = area.GetAxesNames(seriesToDraw.Name);
			
			common.DataManager.Series.GetNumberOfPoints((string[])axesNamesToUse.ToArray(typeof(string)));

			// Get all the data points from all the series.
			ArrayList allPoints = area.GetAllPoints(axesNamesToUse, this, backPaint, COPCoordinates.X | COPCoordinates.Y, null, 0, false);

			bool pointsLabelsExist = false;
			foreach(object currentDataPoint in allPoints)
			{

				// Get the data point and its series
				DataPoint3D	dp = (DataPoint3D)currentDataPoint;
				DataPoint dpOriginal = dp.Point;
				Series currentSeries = dpOriginal.series;

				// Save stack group name of the current processing series
				this.CurrentSeriesName = GetStackGroupName(currentSeries);

				// A special position variable to hold the relative position of the column.
				dpOriginal.positionRel = new PointF(float.NaN, float.NaN);

				// Get series axes
				Axis AxisY2 = area.GetAxis(AxisName.Y, currentSeries.YAxisType, currentSeries.YSubAxisName);
				Axis AxisX2 = area.GetAxis(AxisName.X, currentSeries.XAxisType, currentSeries.XSubAxisName);
					
				// Get the width style
				BarDrawingStyle widthStyle = ChartGraphics.GetBarDrawingStyle(dpOriginal);

				// Offsets of the column sides used to avoid overlapping borders
				float xSmallOffset = 0.5f;	// The offset of the left side of the column
				float xBigOffset = 0.5f;	// The offset of the right side of the column
				// The column sides get half-unit offsets so that touching columns don't draw
				// overlapping borders. xBigOffset drops to 0 for the first series with a nonzero
				// value at this point, and xSmallOffset drops to 0 for the last one. dp.Index is
				// one-based, hence the -1.
				bool firstNonEmptyPoint = true;
				bool drawLastBorders = false;

				// Check if this is the first and the last series with a value
				for(int seriesIndex = 0; seriesIndex < axesNamesToUse.Count; ++seriesIndex)
				{
					Series ser = common.DataManager.Series[seriesIndex];

					if(firstNonEmptyPoint && dp.Index <= ser.Points.Count && ser.Points[dp.Index - 1].YValues[0] != 0)
					{
						firstNonEmptyPoint = false;

						if(ser.Name == currentSeries.Name)
						{
							xBigOffset = 0;
						}
					}
					// Check if columns consiquently placed tight to each other
					if(ser.Name == currentSeries.Name)
					{
						drawLastBorders = true;
					}
					else if(dp.Index <= ser.Points.Count && ser.Points[dp.Index - 1].YValues[0] != 0)
					{
						drawLastBorders = false;
					}
				}
				if( drawLastBorders )
				{
					xSmallOffset = 0;
				}
				
				// Check if stacked groups are used
				if(area.stackGroupNames != null && area.stackGroupNames.Count > 1 && !area.Area3DStyle.Clustered)
				{
					string curSeriesStackGroupName = GetStackGroupName(currentSeries);

					// Check all series of the same stack group
					bool		firstNonEmptyPoint2 = true;
					bool		drawLastBorders2 = false;
					foreach( string currentAxeName in axesNamesToUse )
					{
						Series ser = common.DataManager.Series[currentAxeName];

						if(GetStackGroupName(ser) == curSeriesStackGroupName)
						{
							if(firstNonEmptyPoint2 && dp.Index < ser.Points.Count && ser.Points[dp.Index - 1].YValues[0] != 0)
							{
								firstNonEmptyPoint2 = false;

								if(currentAxeName == currentSeries.Name)
								{
									xBigOffset = 0;
								}
							}

							// Check if columns consiquently placed tight to each other
							if(currentAxeName == currentSeries.Name)
							{
								drawLastBorders2 = true;
							}
							else if(dp.Index < ser.Points.Count && ser.Points[dp.Index - 1].YValues[0] != 0)
							{
								drawLastBorders2 = false;
							}
						}
					}
					if( drawLastBorders2 )
					{
						xSmallOffset = 0;
					}
				}
						
				// Get bottom and top positions
				double top = GetYValue(common, area, currentSeries, dp.Point, dp.Index - 1, 0);
				// Recovers the column bottom from the stacked top and the height returned for
				// index -1. For a top of 7 and a height of 4 the bottom is 3.
				double yBottomRel = top - GetYValue(common, area, currentSeries, dp.Point, dp.Index - 1, -1);
			
				// Convert Y top and bottom positions to the logarithmic scale
				top = AxisY2.GetLogValue(top);
				yBottomRel = AxisY2.GetLogValue(yBottomRel);

				// Check if columns ranges are beyond the axis ranges
				if(yBottomRel > AxisY2.ViewMaximum)
				{
					// A column end cut at the view edge keeps its half offset.
					xSmallOffset = 0.5f;
					yBottomRel = AxisY2.ViewMaximum;
				}
				else if(yBottomRel < AxisY2.ViewMinimum) 
				{
					xBigOffset = 0.5f;
					yBottomRel = AxisY2.ViewMinimum;
				}

				if(top > AxisY2.ViewMaximum)
				{
					xSmallOffset = 0.5f;
					top = AxisY2.ViewMaximum;
				}
				else if(top < AxisY2.ViewMinimum) 
				{
					xBigOffset = 0.5f;
					top = AxisY2.ViewMinimum;
				}

				// Get Y coordinates
				double yTopAbs = AxisY2.GetLinearPosition(top);
				double yBottomAbs = AxisY2.GetLinearPosition(yBottomRel);

				// Calculate rectangle
				RectangleF rect = RectangleF.Empty;
				try
				{
					rect.X = (float)(dp.Offset - dp.Z / 2);
					rect.Width = (float)dp.Z;
					if(yBottomAbs < yTopAbs)
					{	
						// When the bottom is drawn above the top (negative values or a reversed
						// axis) the two ends swap, so the offsets swap with them.
						float temp = xBigOffset;
						xBigOffset = xSmallOffset;
						xSmallOffset = temp;
						rect.Y = (float)yBottomAbs;
						rect.Height = (float)yTopAbs - rect.Y;
					}
					else
					{
						rect.Y = (float)yTopAbs;
						rect.Height = (float)yBottomAbs - rect.Y;
					}
				}
				catch (Exception)
				{
					continue;
				}
				// Stores the column center X and the top of its rectangle.
				dpOriginal.positionRel = new PointF((float)(dp.Offset), rect.Top);

				// Skip empty points
				if(!dpOriginal.Empty)
				{
					// Convert X value to the logarithmic scale
					double xValuePosition = dp.IsEmpty ? dp.Index : dpOriginal.XValue;
					xValuePosition = AxisX2.GetLogValue(xValuePosition);

					// Check if given X value is within the axis range.
					if(xValuePosition < AxisX2.ViewMinimum || xValuePosition > AxisX2.ViewMaximum ||
						(top < AxisY2.ViewMinimum && yBottomRel < AxisY2.ViewMinimum) ||
						(top > AxisY2.ViewMaximum && yBottomRel > AxisY2.ViewMaximum)) {continue;}

					// Check if graphics was clipped out
					bool clippingAdded = false;
					// Columns wholly outside the area are skipped. Those that cross an edge are
					// trimmed to it, and zero-size results are skipped.
					if(rect.Right <= area.Position.X || rect.X >= area.Position.Right())
					{
						continue;
					}
					if(rect.X < area.Position.X)
					{
						rect.Width = rect.Width - (area.Position.X - rect.X);
						rect.X = area.Position.X;
					}
					if(rect.Right > area.Position.Right())
					{
						rect.Width = rect.Width - (rect.Right - area.Position.Right());
					}
					if(rect.Width < 0)
					{
						rect.Width = 0;
					}
					if(rect.Height == 0 || rect.Width == 0)
					{
						continue;
					}
					DrawingOperationType operationType = DrawingOperationType.DrawElement;
					if(common.ProcessModeRegions)
					{
						// The path is computed only when regions are collected; it is what
						// AddHotRegion records.
						operationType |= DrawingOperationType.CalcElementPath;
					}
					graph.StartHotRegion(dpOriginal);
					GraphicsPath path = graph.Draw3DBar(rect, dp.Size, dp.Thickness, area.matrix3D, area.Area3DStyle.Light, 
						dpOriginal.Color, xSmallOffset, xBigOffset, 
						dpOriginal.BackHatchStyle, dpOriginal.BackImage, dpOriginal.BackImageMode, dpOriginal.BackImageTranspColor, dpOriginal.BackImageAlign,
						dpOriginal.BackGradientType, dpOriginal.BackGradientEndColor, dpOriginal.BorderColor, dpOriginal.BorderWidth, dpOriginal.BorderStyle, 
						PenAlignment.Inset, widthStyle, true, operationType);
					graph.StopAnimation();
					graph.EndHotRegion();
					if(clippingAdded)
					{
						graph.ResetClip();
					}
                     
					if(common.ProcessModeRegions && !borderPaint)
					{
						common.HotRegionsList.AddHotRegion(path, false, graph, dpOriginal, currentSeries.Name, dp.Index - 1);
					}

					// Mark that point labels exist
					if(dpOriginal.ShowLabelAsValue || dpOriginal.Label.Length > 0)
					{
						pointsLabelsExist = true;
					}
				}
			}


			// Draw DataPoint labels if they are exist
			if(pointsLabelsExist)
			{
				// Draw points labels
				foreach( Object currentDataPoint in allPoints )
				{
					// Labels are drawn in a second loop after all bodies, so they sit above every
					// column.
					DataPoint3D dp1 = (DataPoint3D)currentDataPoint;
					DataPoint dp = dp1.Point;
					Series currentSeries = dp.series;

					// Get series axes
					Axis AxisY2 = area.GetAxis(AxisName.Y, currentSeries.YAxisType, currentSeries.YSubAxisName);
					Axis AxisX2 = area.GetAxis(AxisName.X, currentSeries.XAxisType, currentSeries.XSubAxisName);

					// Get top position
					double yBottomRel = GetYValue(common, area, currentSeries, dp1.Point, dp1.Index - 1, 0);

					// Limit the value to the axis range and convert it to the logarithmic scale
					if(yBottomRel > AxisY2.ViewMaximum) 
					{
						yBottomRel = AxisY2.ViewMaximum;
					}
					if(yBottomRel < AxisY2.ViewMinimum) 
					{
						yBottomRel = AxisY2.ViewMinimum;
					}
					yBottomRel = AxisY2.GetLogValue(yBottomRel);

					double bottom = dp1.X;

					double deltaYRel = yBottomRel - AxisY2.GetLogValue(GetYValue(common, area, currentSeries, dp1.Point, dp1.Index - 1, -1));

					double coordZ = dp1.Depth;

					// Calculate rectangle
					RectangleF rect = RectangleF.Empty;
					try
					{
						rect.X = (float)(dp1.Offset - dp1.Z / 2);
						rect.Width = (float)dp1.Z;
						if(coordZ < bottom)
						{
							rect.Y = (float)coordZ;
							rect.Height = (float)bottom - rect.Y;
						}
						else
						{
							rect.Y = (float)bottom;
							rect.Height = (float)coordZ - rect.Y;
						}
					}
					catch (Exception)
					{
						continue;
					}


					// Skip empty points
					if(!dp.Empty && !backPaint)
					{
						// Convert X value to the logarithmic scale
						double xValuePosition = dp1.IsEmpty ? dp1.Index : dp.XValue;
						xValuePosition = AxisX2.GetLogValue(xValuePosition);

						// Check if given X value is within the axis range.
						if(xValuePosition < AxisX2.ViewMinimum || xValuePosition > AxisX2.ViewMaximum ||
							(yBottomRel < AxisY2.ViewMinimum && deltaYRel < AxisY2.ViewMinimum) ||
							(yBottomRel > AxisY2.ViewMaximum && deltaYRel > AxisY2.ViewMaximum) ) {continue;}
					
						// Draw data point value
						graph.StartAnimation();
						DrawPointLabel3D(common, graph, area, dp1, dp1.Index - 1, currentSeries, rect);
						graph.StopAnimation();
					}
				}
			}
		}

		/// <summary>
		/// Draws data points value labels
		/// </summary>
		/// <param name="common">Common elements</param>
		/// <param name="graph">ChartGraphics object</param>
		/// <param name="area">Chart area object</param>
		/// <param name="point3D">Related data point</param>
		/// <param name="ind">Data point index</param>
		/// <param name="series">Series</param>
		/// <param name="position">Data point position</param>
		internal void DrawPointLabel3D(CommonElements common, ChartGraphics graph, ChartArea area, DataPoint3D point3D, int ind, Series series, RectangleF position)
		{
			// Get related data point
			DataPoint point = point3D.Point;

			// Create string format
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			// Set clipping for all subsequent draw operations
			Region prevClip = graph.Clip;
			graph.Clip = new Region();

			// Draw labels
			if(point.ShowLabelAsValue || point.Label.Length > 0)
			{
				// get pixel coordinates
				string valText;
				if(point.Label.Length == 0)
				{
					// Index -2 returns the point's own value, so 3D labels show the point's value
					// and not the stacked total.
					double val = GetYValue( common, area, series, point, ind, -2);
					if(RoundLabelValues && point.LabelFormat.Length == 0)
					{
						// Round the value when no format is set
						val = Math.Round( val, 2 );
					}
					valText = LabelFormatter.FormatLabel( series.chart, point, val, point.LabelFormat, series.YValueType, ChartElementType.DataPoint );
				}
				else
				{
					valText = point.ReplaceKeywords(point.Label);
				}

				// Calculate label position
				PointF pos = PointF.Empty;
				pos.X = position.X + position.Width / 2;
				pos.Y = position.Y + position.Height / 2;

				Point3D[] result1 = new Point3D[1];
				// Projects the rectangle center, placed at depth Size plus Thickness, into screen
				// space through the area's 3D matrix.
				result1[0] = new Point3D(pos.X, pos.Y, (float)(point3D.Size + point3D.Thickness));
				area.matrix3D.TransformPoints(result1);
				pos.X = result1[0].X;
				pos.Y = result1[0].Y;

				int angle = point.FontAngle;

				SizeF textSize = SizeF.Empty;

				// Draw only if the position is set
				if(!pos.IsEmpty)
				{
					// Calculate text size
					if(textSize.IsEmpty)
					{
						textSize = graph.GetRelativeSize(graph.MeasureString(valText, point.Font, new SizeF(1000, 1000), new StringFormat( StringFormat.GenericTypographic )));					
					}

					// Calculate position
					RectangleF rect = RectangleF.Empty;
					{
						SizeF labelSize = new SizeF( textSize.Width, textSize.Height );
						labelSize.Height += textSize.Height / 8;
						labelSize.Width += labelSize.Width/valText.Length;

						rect = new RectangleF( pos.X - labelSize.Width / 2, pos.Y - labelSize.Height / 2 - textSize.Height / 10, labelSize.Width, labelSize.Height );

						using( SolidBrush brush = new SolidBrush(point.FontColor) )
						{
							graph.DrawPointLabelStringRel(common, valText, point.Font, brush, pos, sf, angle, rect, point.LabelBackColor, point.LabelBorderColor, point.LabelBorderWidth, point.LabelBorderStyle, series, point, ind);
						}
					}
				}
			}

			// Reset old clipping region
			graph.Clip = prevClip;
		}
		
		#endregion		
	
		#region 3D Other Methods implementation

		/// <summary>
		/// Adds all the positions for smart label markers to the list passed in.
		/// </summary>
		/// <param name="common">Common elements</param>
		/// <param name="area">Chart area</param>
		/// <param name="series">Serise</param>
		/// <param name="list">List of positions</param>
		public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
		{
		}
		#endregion
		#endregion

		#region Find Value For Empty Points in 3D mode and for logarithmic scales

		/// <summary>
		/// Returns value of the empty DataPoint.
		/// </summary>
		/// <param name="point">Related data point</param>
		/// <param name="ind">Data point index</param>
		/// <param name="yValue">Y value of the point</param>
		/// <returns>Fake Y value the point</returns>
		internal double GetInterpolatedValue(DataPoint point, int ind, int yValue)
		{
			Series ser = point.series;
			double curValue = 0;
			double nextValue = 0;
			int curInd = 0;
			int nextInd = ser.Points.Count - 1;

			// Get point empty point value
			string pointValue = "";
			// The empty point style setting wins over the series setting.
			if(ser.EmptyPointStyle.IsAttributeSet(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")))
			{
				pointValue = ser.EmptyPointStyle[StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")];
			}
			else if(ser.IsAttributeSet(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")))
			{
				pointValue = ser[StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")];
			}
			
			// Return zero
			if(String.Compare(pointValue, StringDecoder.Decode("ᓃᓎᓛᓘ"), false, CultureInfo.InvariantCulture) == 0 ||
				String.Compare(pointValue, "", false, CultureInfo.InvariantCulture) == 0)
			{
				return 0.0;
			}
			
            // Find cur point
			for(int i1 = ind; i1 >= 0; --i1)
			{
				if(!ser.Points[i1].Empty)
				{
					curValue = ser.Points[i1].YValues[yValue];
					curInd = i1;
					break;
				}
				curValue = double.NaN;
			}

            // Find next point
			for(int i2 = ind; i2 < ser.Points.Count; ++i2)
			{
				try
				{
					if(!ser.Points[i2].Empty)
					{
						nextValue = ser.Points[i2].YValues[yValue];
						nextInd = i2;
						break;
					}
					nextValue = double.NaN;
				}
				catch(Exception)
				{
				}
			}

			// Same value for curValue and nextValue
			if(Double.IsNaN(curValue))
			{
				if(Double.IsNaN(nextValue))
				{
					curValue = 0.0;
				}
				else
				{
					curValue = nextValue;
				}
			}
			if(Double.IsNaN(nextValue))
			{
				nextValue = curValue;
			}

			// Average the values if both points share the same X value
			if(ser.Points[nextInd].XValue == ser.Points[curInd].XValue)
			{
				 return (curValue + nextValue)/2;
			}
			double m = (curValue - nextValue) / (ser.Points[nextInd].XValue - ser.Points[curInd].XValue);
			// Straight line between the two neighbors. With 10 at X 1 and 20 at X 3, an empty
			// point at X 2 gets 15.
			return -m * (point.XValue - ser.Points[curInd].XValue) + curValue;
		}

		#endregion

	}
	#endregion
}
