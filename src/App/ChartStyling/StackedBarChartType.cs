using System;
using System.Globalization;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;


using CommonElements = Dundas.Charting.WinControl.CommonElements;

namespace	App.ChartStyling
{
	/// <summary>
	///  Base Bar chart type class.
	/// </summary>
	internal class StackedBarChartType : Dundas.Charting.WinControl.ChartTypes.IChartType
	{
		/// <summary>
		/// When true, a label that has no format of its own shows its value rounded to two
		/// decimals. This applies to both 2D and 3D labels.
		/// </summary>
		protected bool		RoundLabelValues = false;

		/// <summary>
		/// Running positive total of the series stacked before the current one. It is filled only
		/// by the 3D branch of GetYValue and is NaN until a positive value has been stacked.
		/// </summary>
		protected double	PositiveStackSum = double.NaN;	//previous positive value

		/// <summary>
		/// Running negative total of the series stacked before the current one. It is NaN until a
		/// negative value has been stacked.
		/// </summary>
		protected double	NegativeStackSum = double.NaN;		//previous negative value

        /// <summary>
        /// Set by Paint and never cleared here. Once it is set, GetYValue stacks only series whose
        /// key equals CurrentSeriesKey.
        /// </summary>
        internal bool IsPainting = false;
		/// <summary>
		/// The series key being drawn. In 3D, GetYValue reads it to restrict stacking to one group
		/// of bars.
		/// </summary>
		internal string		CurrentSeriesKey = string.Empty;

		/// <summary>
		/// Distinct series keys for this chart type in the area, in collection order. It is rebuilt
		/// on every PaintSeries call, and its Count decides how many side-by-side bar groups share
		/// one category slot.
		/// </summary>
		internal System.Collections.ArrayList SeriesKeys = null;

		#region IChartType Interface implementation

		/// <summary>
		/// Chart type name.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒫᓊᓛ");
			}
		}

		/// <summary>
		/// Returns chart icon.
		/// </summary>
		/// <param name="registry">Chart type registry</param>
		/// <returns>Chart type icon</returns>
		public virtual System.Drawing.Image GetImage(ChartTypeRegistry registry)
		{
			return (System.Drawing.Image)registry.ResourceManager.GetObject(this.Name + StringDecoder.Decode("ᒬᓑᓊᓛᓝᒽᓢᓙᓎ"));
		}

		/// <summary>
		/// Gets a value indicating if the chart type is stacked.
		/// </summary>
		public bool Stacked
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart supports stacked groups.
		/// </summary>
		public virtual bool SupportStackedGroups
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart type can plot a stacked series negative.
		/// </summary>
		public bool StackSign
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart type requires two Axis to be painted.
		/// </summary>
		public bool RequireAxes
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart type uses the second Y axis.
		/// </summary>
		public bool SecondYScale
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Indicates that this chart type is using circular chart area for drawing.
		/// </summary>
		public bool CircularChartArea
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart type supports logarithmic axes.
		/// </summary>
		public bool SupportLogarithmicAxes
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart type allows to switch series value axes.
		/// </summary>
		public bool SwitchValueAxes
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if series are drawn side by side (they are not overlapped).
		/// </summary>
		public bool SideBySideSeries
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating if the chart area, containing the data series of this chart type, should be pre-processed for zero lines crossing.
		/// </summary>
		public bool ZeroCrossing
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating if the different colors, used for data points, are drawn in legend.
		/// </summary>
		public bool DataPointsInLegend
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Indicates that each point has extra Y values connected to Y axis
		/// (for example HighLow or CandleStick charts)
		/// </summary>
		public virtual bool ExtraYValuesConnectedToYAxis
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Each group of points adds up to 100%
		/// </summary>
		public virtual bool HundredPercent
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Each group of 100% points can also have positive and negative values
		/// </summary>
		public virtual bool HundredPercentSupportNegative
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Indicates that system palette colors should be applied to the individual points instead of a whole data series.
		/// </summary>
		public bool ApplyPaletteColorsToPoints
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets legend image style that is used by this chart type.
		/// </summary>
		/// <param name="series">Series to get image style for.</param>
		/// <returns>Legend image style.</returns>
		public LegendImageStyle GetLegendImageStyle(Series series)
		{
			return LegendImageStyle.Rectangle;
		}

		/// <summary>
		/// Gets number of Y values per point.
		/// </summary>
		public int YValuesPerPoint
		{
			get
			{
				return 1;
			}
		}
	#endregion

		#region methods

		/// <summary>
		/// This function is called when chart should be painted and it draws all curves.
		/// </summary>
		/// <param name="graph">Chart Graphics object.</param>
		/// <param name="common">Chart Common elements.</param>
		/// <param name="area">Chart Area to paint.</param>
		/// <param name="seriesToDraw">Series to be painted.</param>
		public virtual void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
		{
			this.IsPainting = true;
			// The plot rectangle is widened to whole pixels: the left and top are floored and the
			// right and bottom are ceiled. This keeps partly covered edge pixels inside the clip.
			// For example, X 10.4 with Right 50.2 becomes X 10 with Width 41.
			RectangleF rootRectangle = graph.GetAbsoluteRectangle(area.Position.ToRectangleF());
			float right = (float)Math.Ceiling(rootRectangle.Right);
			float bottom = (float)Math.Ceiling(rootRectangle.Bottom);
			rootRectangle.X = (float)Math.Floor(rootRectangle.X);
			rootRectangle.Width = right - rootRectangle.X;
			rootRectangle.Y = (float)Math.Floor(rootRectangle.Y);
			rootRectangle.Height = bottom - rootRectangle.Y;
			graph.SetClip(rootRectangle);

			// shadows
			this.PaintSeries(false, graph, common, area, true, false, seriesToDraw);

			// areas
			this.PaintSeries(false, graph, common, area, false, false, seriesToDraw);

			// labels
			this.PaintSeries(false, graph, common, area, false, true, seriesToDraw);
			// Removes the plot-area clip set above so later drawing is not clipped.
			graph.ResetClip();
		}

		/// <summary>
		/// Paint helper method
		/// </summary>
		private void PaintSeries(bool selection, ChartGraphics graph, CommonElements ce, ChartArea area, bool shadow, bool border, Series seriesToDraw)
		{
			// Key written to a series when its bars must be kept apart from series on other axes.
			string barColors = string.Empty;

			//*******************************************************************
			//** Check existing of the same value axes for all Bar type series in given chart area
			//** If some of the axes are different then we add an additional barColor attribute
			//** to separate bars with differerent axis
			//*******************************************************************
			bool	axisHasMoreThenOneGroup = false;
			AxisType	firstXAxis = AxisType.Primary;
			AxisType	firstYAxis = AxisType.Primary;
			string		firstSubAxisX = string.Empty;
			string		firstSubAxisY = string.Empty;
			int			dI;
			// Finds out whether the series of this chart type in this area use more than one axis
			// combination. The first axis values are taken only from the series at collection
			// index 0.
			for(dI=0; dI<ce.DataManager.Series.Count; dI++)
			{
				Series tempSeries = ce.DataManager.Series[dI];
				if(string.Compare(tempSeries.ChartType, this.Name, true, CultureInfo.InvariantCulture) == 0 &&
					tempSeries.ChartArea == area.Name &&
					tempSeries.IsVisible())
				{
					if(dI ==0)
					{
						firstXAxis = tempSeries.XAxisType;
						firstYAxis = tempSeries.YAxisType;
						firstSubAxisX = tempSeries.XSubAxisName;
						firstSubAxisY = tempSeries.YSubAxisName;
					}
					else if( 
						firstXAxis !=  tempSeries.XAxisType ||
						firstYAxis != tempSeries.YAxisType ||
						firstSubAxisX != tempSeries.XSubAxisName ||
						firstSubAxisY != tempSeries.YSubAxisName)
					{
						axisHasMoreThenOneGroup = true;
						break;
					}
				}
			}

			//*******************************************************************
			//** Create new attribute if axes are different
			//*******************************************************************
			if(axisHasMoreThenOneGroup)
			{
				// Each series gets a temporary attribute that folds its axis types and sub-axis
				// names into its key. This makes series on different axes form separate groups.
				// The attribute is stripped again at the end of this method.
				foreach(Series ser in ce.DataManager.Series)
				{
					if(string.Compare(ser.ChartType, this.Name, true, CultureInfo.InvariantCulture) == 0 && 
						ser.ChartArea == area.Name &&
						ser.IsVisible())
					{
						barColors = StackedChartType.GetStackGroupName(ser);
						barColors = StringDecoder.Decode("ᓈᓁᓈ") + ser.XAxisType.ToString() + ser.XSubAxisName + StringDecoder.Decode("ᓈᓂᓈ") + ser.YAxisType.ToString() + ser.YSubAxisName + StringDecoder.Decode("ᓈᓈ") + barColors;
						ser[StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = barColors;
					}
				}
			}

			//*******************************************************************
			//** Get names of all combined series. Combined series has the same 
			//** names without axes name and backcolor name.
			//*******************************************************************
			this.SeriesKeys = new System.Collections.ArrayList();
			// The key list is built after the temporary attributes are set, so series on different
			// axes get different keys.
			foreach (Series ser in ce.DataManager.Series)
			{
				if(string.Compare(ser.ChartType, this.Name, true, CultureInfo.InvariantCulture) == 0 && 
					ser.ChartArea == area.Name &&
					ser.IsVisible())
				{
					string barColor = StackedChartType.GetStackGroupName(ser);
					if(!this.SeriesKeys.Contains(barColor))
					{
						this.SeriesKeys.Add(barColor);
					}
				}
			}

			//if we're using a 3D chart type, let the appropriate method handle it
			if (area.Area3DStyle.Enable3D)
			{
				// In 3D the shadow pass does nothing, and Paint3D draws both bars and labels. The
				// flat code below is never reached in 3D.
				if (!shadow) 
				{
					this.Paint3D( selection, graph, ce, area, border, seriesToDraw );
				}
				goto DeleteTemporaryAttribute;
			}


			//*******************************************************************
			//** Get all axes for ChartType
			//*******************************************************************
			string[] axes = (string[])area.GetAxesNames(this.Name).ToArray( typeof( string ) );

			//*******************************************************************
			//** Get maximum of data points number in all series
			//*******************************************************************
			int			maxNumPoints = ce.DataManager.Series.GetNumberOfPoints(axes);
			bool		indexedSeries = area.CheckAllExtraYValuesConnectedToYAxis(axes);
		
			//*******************************************************************
			//** Loop through all data points
			//*******************************************************************
			for(int pointIndex = 0; pointIndex < maxNumPoints; pointIndex++)
			{
				//*******************************************************************
				//** Loop through combined series in bar chart area
				//*******************************************************************
				for(int barColorsIndex = 0; barColorsIndex < this.SeriesKeys.Count; barColorsIndex++)
				{
					this.CurrentSeriesKey = (string)this.SeriesKeys[barColorsIndex];
					int seriesIndex = 0;
					// Cumulative stack ends so far in this category and group, one for positive
					// values and one for negative values. Both start at 0, so the first bar always
					// starts from the axis crossing instead.
					double prevPosYValue =0;
				    double prevNegYValue = 0;

					//*******************************************************************
					//** Loop through all series
					//*******************************************************************
					foreach (Series ser in ce.DataManager.Series)
					{
						if(string.Compare(ser.ChartType, this.Name, true, CultureInfo.InvariantCulture) == 0 && 
							ser.ChartArea == area.Name && ser.IsVisible() &&
							pointIndex < ser.Points.Count)
						{
							string nextBarColors = StackedChartType.GetStackGroupName(ser);

							//Check the the data point has correct barColor
							if(nextBarColors != this.CurrentSeriesKey)
								continue;

							DataPoint	point = ser.Points[pointIndex];
							// The stored bar end is reset to NaN first, so a point that is skipped
							// below keeps no stale position.
							point.positionRel = new PointF(float.NaN, float.NaN);

							Axis x = area.GetAxis(AxisName.X, ser.XAxisType, ser.XSubAxisName);
							Axis	y = area.GetAxis(AxisName.Y, ser.YAxisType, ser.YSubAxisName);
                
						
							//*******************************************************************
							//** Calculate point width
							//** If Interval is not set and if there are more then one
							//** data points, we can calculate interval by subtracting
							//** x value of two neigbours
							//*******************************************************************
							double dx = 1.0;
							// For non-indexed series the category width comes from the X spacing.
							// A single date or time point has no neighbour, so the interval of the
							// scale view is used instead. An interval of less than one millisecond
							// is raised to 1.
							if(!indexedSeries)
							{
								if(ser.Points.Count == 1 &&
									(ser.XValueType == ChartValueTypes.Date ||
									ser.XValueType == ChartValueTypes.DateTime ||
									ser.XValueType == ChartValueTypes.Time))
								{
									//if only one point-> get interval from scaleview
									bool adjust = false;
									ArrayList al = area.GetAxesNames(Name);
									area.RecalculateAxesScale(al, x.Logarithmic, x.LogarithmBase, true, out adjust);
									if(!double.IsNaN(x.intervalData.Interval) && x.intervalData.IntervalType != DateTimeIntervalType.NotSet)
									{
										dx = x.CalcInterval(x.ScaleView.Size, x.intervalData.Interval, x.intervalData.IntervalType);
										if(x.intervalData.IntervalType == DateTimeIntervalType.Milliseconds && dx < 1.0)
										{
											dx = 1.0;
										}
									}
									else
									{
										dx = x.CalcInterval(x.ScaleView.Size, x.Interval, x.IntervalType);
									}
								}
								else
								{
									dx = area.GetPointsInterval(x.Logarithmic, x.LogarithmBase);
								}
							}//if	

							// The bar fills 0.8 of the category width. It is then split evenly
							// among the key groups.
							double	width = ser.GetPointWidth(graph, x, dx, 0.8);

							// Separate bars for sereies with defferent axes
							width /= this.SeriesKeys.Count;
                    
							if(!selection)
							{
								//*******************************************************************
								//** Fire customize event
								//*******************************************************************
								ce.Chart.CallOnPrePaint(ser, new ChartPaintEventArgs(graph, ce, area.Position));
							}

							//*******************************************************************
							//** Get y value of current and previous points
							//*******************************************************************
							double posY = this.GetYValue(ce, area, ser, point, pointIndex, 0);

							// Make initial bar touch previous bar
							if(seriesIndex != 0)
							{
								// The sign of the cumulative value picks the stack to add to.
								// Example: A=3, then B=2. B ends at 5 and starts at 3, while a
								// negative C=-1 starts from 0 and ends at -1.
								if(posY >= 0)
								{
									posY += prevPosYValue;
								}
								else
								{
									posY += prevNegYValue;
								}      
							}
							
							bool	negativeValue = false;
							// The cumulative value is kept before any log conversion, because the
							// stack totals must stay in data units.
							double	initialYValue = posY;
							if(y.Logarithmic)
								posY = Math.Log(posY, y.LogarithmBase);

							//*******************************************************************
							//** Convert from value to coordinates for the Y2 bars
							//*******************************************************************
							double yPixelPos = y.GetLinearPosition( posY );

							//*******************************************************************
							//** Convert from value to coordinates
							//*******************************************************************
							double xValue = point.XValue;

							//*******************************************************************
							//** If the function is called from bar chart and points are indexed
							//*******************************************************************
							if(indexedSeries)
							{
								xValue = pointIndex + 1;
							}

							double	xPosition = x.GetPosition(xValue);
							// Centres the groups around the category. With 3 groups of width w,
							// the bars are offset by -w, 0 and +w from the category position.
							if(this.SeriesKeys.Count > 1)
								xPosition = xPosition - width*this.SeriesKeys.Count/2 + width/2 + barColorsIndex*width;
							// apply AxisOffset to xValue
							xValue = x.GetLogValue(xValue);

							//*******************************************************************
							//** Convert from value to coordinates for the Y axis
							//*******************************************************************
							double nextYValue;
							if(seriesIndex == 0)
							{
								if(negativeValue && border)
								{
									nextYValue = 0;
								}
								else
								{                       
									nextYValue = y.Crossing;									
								}
							}
							else
							{
								// The sign test uses the point's own value and not the cumulative
								// one. This matches the sign test that later updates prevPosYValue
								// and prevNegYValue.
								if(this.GetYValue(ce, area, ser, point, pointIndex, 0) >= 0)
								{
									nextYValue = prevPosYValue;
								}
								else
								{
									nextYValue = prevNegYValue;
								}
							}
							// Make initial bar touch previous bar
							double	yNextPixelPos = y.GetPosition( nextYValue );
                    
							//*******************************************************************
							//** Create rectangle
							//** center = point position
							//** y1, y2 = y pixel position of next Y value and current Y value
							//** width = current point width(width+cap colapse)
							//*******************************************************************
							RectangleF	rect = RectangleF.Empty;
							try 
							{
								rect.Y = (float)(xPosition - width/2);
								rect.Height = (float)width;
								// The rectangle is ordered so its width is never negative,
								// whichever way the bar grows from its base.
								if(yNextPixelPos<yPixelPos)
								{
									rect.X = (float)yNextPixelPos;
									rect.Width = (float)yPixelPos - rect.X;
								}
								else
								{
									rect.X = (float)yPixelPos;
									rect.Width = (float)yNextPixelPos - rect.X;
								}    
							} 
							catch(Exception) {continue;}
                    
							//set the bounding rectabgle
							point.positionRel = new PointF(rect.Right, (float)xPosition);

							//*******************************************************************
							//** Convert from value to coordinates
							//*******************************************************************
							if(y.Logarithmic)
								nextYValue = Math.Log(nextYValue, y.LogarithmBase);
                    
							//*******************************************************************
							//** Skip if points are not in the visible areas
							//*******************************************************************
							bool	skipPoint = false;
							// A bar is dropped when its category lies outside the X view, or when
							// both its ends lie on the same side outside the Y view.
							if( xValue < x.ViewMinimum || 
								xValue > x.ViewMaximum )
							{
								skipPoint = true;
							}
							if(
								( (posY < y.ViewMinimum) && (nextYValue < y.ViewMinimum)) ||
								( (posY > y.ViewMaximum) && (nextYValue > y.ViewMaximum))
								)
							{
								skipPoint = true;
							}

							if(!skipPoint)
							{
								if(ce.ProcessModePaint)
								{
									bool	partialyOut = false;
									// Clipping is set only for bars that cross the plot area, and
									// it is reset after the bar is drawn.
									if( rect.Y < area.Position.Y ||
										rect.Bottom > area.Position.Bottom() ||
										rect.X < area.Position.X ||
										rect.Right > area.Position.Right() )
									{
										graph.SetClip(area.Position.ToRectangleF());
										partialyOut = true;
									}

									int shadowSize = 0;
									// In the shadow pass the fill and gradient colours are
									// transparent, so only the shadow of the bar is painted.
									if(shadow)
									{
										//only fill rect if shadow 
										shadowSize = ser.ShadowOffset;
									}

									// When border is true, this pass draws only the label. In that
									// case the label is placed in the part of the bar that lies
									// inside the plot area.
									if(!border)
									{
										graph.StartHotRegion(point);

										//*******************************************************************
										//** Draw point
										//*******************************************************************
										graph.StartAnimation();
										graph.FillRectangle(rect, !shadow ? point.Color : Color.Transparent, point.BackHatchStyle, 
											point.BackImage, point.BackImageMode, point.BackImageTranspColor,
											point.BackImageAlign, point.BackGradientType, 
											!shadow ? point.BackGradientEndColor : Color.Transparent, point.BorderColor, point.BorderWidth,
											point.BorderStyle, ser.ShadowColor, shadowSize, PenAlignment.Inset,
											shadow?BarDrawingStyle.Default : ChartGraphics.GetBarDrawingStyle(point),  
											false);
										graph.StopAnimation();

										graph.EndHotRegion();
									}
									else
									{
										graph.StartAnimation();
										RectangleF	shapeRect = new RectangleF(rect.Location,rect.Size);
										if(partialyOut && !negativeValue)
										{										
											shapeRect.Intersect( area.Position.ToRectangleF() );
										}
										// Draw point label
										this.DrawPointLabel( ce, graph, area, point, pointIndex, ser, shapeRect );
										graph.StopAnimation();
									}

									if(partialyOut)
									{
										graph.ResetClip();
									}
								}

								//*******************************************************************
								//** Add hotregion into the list
								//*******************************************************************
								if(ce.ProcessModeRegions)
								{
									// A clickable region is recorded only once, in the bar pass,
									// and not in the shadow or label passes.
									if(!shadow && !border)
									{
										ce.HotRegionsList.AddHotRegion(graph, rect, point, ser.Name, pointIndex);
									}
								}
					
								//*******************************************************************
								//** Fire customize event
								//*******************************************************************
								if(!selection)
									ce.Chart.CallOnPostPaint(ser, new ChartPaintEventArgs(graph, ce, area.Position));
							}

							// The stack totals are updated whether or not the bar was drawn. A
							// hidden bar still lifts the bars stacked on it.
							if(this.GetYValue(ce, area, ser, point, pointIndex, 0) >= 0)
							{
								prevPosYValue = initialYValue;
							}
							else
							{
								prevNegYValue = initialYValue;
							}

							seriesIndex ++;
						}
					}//foreach

				}//foreach
			}//for

			//*******************************************************************
			//** If there are more the one bar group we delete temporary attribute
			//*******************************************************************
			DeleteTemporaryAttribute:
			if(axisHasMoreThenOneGroup)
			{
				foreach(Series ser in ce.DataManager.Series)
				{
					if(string.Compare(ser.ChartType, this.Name, true, CultureInfo.InvariantCulture) == 0 && 
						ser.ChartArea == area.Name &&
						ser.IsVisible())
					{
						string tempStr = StackedChartType.GetStackGroupName(ser);
						// Removes the temporary axis part again. Everything up to and including
						// the two-character separator is cut off, and the attribute is deleted
						// when nothing is left.
						int index = tempStr.IndexOf(StringDecoder.Decode("ᓈᓈ"), StringComparison.Ordinal);
						if(index >= 0)
						{
							tempStr = tempStr.Substring(index+2);
						}
						if(tempStr.Length>0)
						{
							ser[StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = tempStr;
						}
						else
						{
							ser.DeleteAttribute(StringDecoder.Decode("ᒼᓝᓊᓌᓔᓎᓍᒰᓛᓘᓞᓙᒷᓊᓖᓎ"));
						}
					}
				}
			}

		}

	
		public void AddSmartLabelMarkerPositions( Dundas.Charting.WinControl.CommonElements common, 
												Dundas.Charting.WinControl.ChartArea area,
												Dundas.Charting.WinControl.Series series,
												System.Collections.ArrayList list )
		{
		}



		/// <summary>
		/// Draw point value label
		/// </summary>
		/// <param name="common">Chart common elements.</param>
		/// <param name="graph">Chart graph object.</param>
		/// <param name="area">Chart area.</param>
		/// <param name="point">Data point object.</param>
		/// <param name="index">Point index</param>
		/// <param name="series">Chart series.</param>
		/// <param name="currentMarkerPosition">Bar rectangle.</param>
		public void DrawPointLabel( Dundas.Charting.WinControl.CommonElements common, ChartGraphics graph, ChartArea area, DataPoint point, int index, Series series, RectangleF currentMarkerPosition )
		{
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;

			Region	oldClip = graph.Clip;
			// Drawing uses a new, unbounded region, so labels are not cut off at the plot-area
			// clip. The old clip is restored at the end of the method.
			graph.Clip = new System.Drawing.Region();

			//*******************************************************************
			//** Check for label
			//*******************************************************************
			if(point.ShowLabelAsValue || point.Label.Length>0)
			{
                // For flat charts this is the point's own value and not the stack end, so the
                // label shows the segment's value.
                double pointValue = GetYValue(common, area, series, point, index, 0);

				if(RoundLabelValues && point.LabelFormat.Length == 0)
				{
					pointValue = Math.Round(pointValue,2);
				}

				string	currentLabel;
				if(point.Label.Length == 0)
				{
					currentLabel = LabelFormatter.FormatLabel(series.chart, point, pointValue, point.LabelFormat, 
					series.YValueType, ChartElementType.DataPoint);
				}
				else
				{
					currentLabel = point.ReplaceKeywords( point.Label );
				}

				PointF	labelMiddlePoint = PointF.Empty;
				labelMiddlePoint.X = currentMarkerPosition.X + currentMarkerPosition.Width/2;
				labelMiddlePoint.Y = currentMarkerPosition.Y + currentMarkerPosition.Height/2;
				int fontAngle = point.FontAngle;


				// Get relative size of labels				
				if(currentLabel.Trim().Length != 0)
				{
					SizeF	relativeSize = new SizeF();

					using (StringFormat format2 = new StringFormat( StringFormat.GenericTypographic ))
					{
						relativeSize = graph.GetRelativeSize( graph.MeasureString(
							currentLabel, 
							point.Font, 
							new SizeF( 1000f, 1000f ),
							format2 ) );
					}					


					// Position of labels
					BarValueLabelDrawingStyle		labelDrawingStyle = BarValueLabelDrawingStyle.Center;
					
					string labelPosFromAttrib = "";
					// A position set on the point overrides one set on the series. An unrecognised
					// value leaves the label centred.
					if(point.IsAttributeSet(StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")))
					{
						labelPosFromAttrib = point[StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
					}
					else if(series.IsAttributeSet(StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")))
					{
						labelPosFromAttrib = series[StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
					}

					if (labelPosFromAttrib != null && labelPosFromAttrib.Length > 0)
					{
						if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒵᓎᓏᓝ"), true, CultureInfo.InvariantCulture) == 0)
							labelDrawingStyle = BarValueLabelDrawingStyle.Left;
						else if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒻᓒᓐᓑᓝ"), true, CultureInfo.InvariantCulture) == 0)
							labelDrawingStyle = BarValueLabelDrawingStyle.Right;
						else if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ"), true, CultureInfo.InvariantCulture) == 0)
							labelDrawingStyle = BarValueLabelDrawingStyle.Center;
						else if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒸᓞᓝᓜᓒᓍᓎ"), true, CultureInfo.InvariantCulture) == 0)
							labelDrawingStyle = BarValueLabelDrawingStyle.Outside;
					}

					// Left and Right keep the label inside the bar at that edge. Outside places it
					// just past the bar's right edge.
					if (labelDrawingStyle == BarValueLabelDrawingStyle.Left)
						labelMiddlePoint.X = currentMarkerPosition.X + relativeSize.Width/2;
					else if (labelDrawingStyle == BarValueLabelDrawingStyle.Right)
						labelMiddlePoint.X = currentMarkerPosition.Right - relativeSize.Width/2;
					else if (labelDrawingStyle == BarValueLabelDrawingStyle.Outside)
						labelMiddlePoint.X = currentMarkerPosition.Right + relativeSize.Width/2;
					//else   Center

					if (!labelMiddlePoint.IsEmpty)
					{
						RectangleF			labelRectangle = System.Drawing.RectangleF.Empty;
						SizeF			newLabelSize = new SizeF(relativeSize.Width, relativeSize.Height);
						// Padding is added around the text: one eighth of its height, and one
						// average character width. Example: text 40 wide with 5 characters gives a
						// width of 48.
						newLabelSize.Height = newLabelSize.Height + relativeSize.Height/8;
						newLabelSize.Width = newLabelSize.Width + newLabelSize.Width/currentLabel.Length;

						//Create label rectangle
						labelRectangle	= new RectangleF( 
							labelMiddlePoint.X - newLabelSize.Width/2,
							labelMiddlePoint.Y - newLabelSize.Height/2 - relativeSize.Height/10,
							newLabelSize.Width,
							newLabelSize.Height );							
					
						// Draw point label
						using (System.Drawing.SolidBrush valueNameBrush = new SolidBrush(point.FontColor))
							graph.DrawPointLabelStringRel(common, 
							currentLabel,
							point.Font,
							valueNameBrush,
							labelMiddlePoint, 
							format,
							fontAngle,
							labelRectangle,
							point.LabelBackColor, 
							point.LabelBorderColor, 
							point.LabelBorderWidth, 
							point.LabelBorderStyle,
							series,
							point,
							index);
					}
				}

		
			}
			//*******************************************************************
			//** Release objects
			//*******************************************************************
			graph.Clip.Dispose();
			graph.Clip = oldClip;
			oldClip = null;
			format.Dispose();
			format = null;
		}	
		/// <summary>
		/// Gets Y value
		/// </summary>
		/// <param name="common">Chart common elements</param>
		/// <param name="area">Chart area.</param>
		/// <param name="series">Chart series.</param>
		/// <param name="point">Chart point.</param>
		/// <param name="pointIndex">Point index.</param>
		/// <param name="yValueIndex">Y value index.</param>
		/// <returns>Y value</returns>
		public virtual double GetYValue( CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex )
		{
			// yValueIndex selects the result in 3D. A value of -2 means the raw value, -1 means
			// the segment's own value after the stack below it is taken away, and 0 means the
			// cumulative stack end. In 2D, every index returns the raw value.
			double yValue = Double.NaN;

			//If we don't have a 3D chart, we only want the Y values once
			if( ( !area.Area3DStyle.Enable3D ) || ( yValueIndex == -2 ) )
			{
				if ( point.Empty == false )
				{
					return point.YValues[0];
				}

				return this.GetInterpolatedYValue( point, pointIndex, yValueIndex );
			}

			Axis			y;
			double			crossing;

			// get negative sum behind
			if( yValueIndex == -1 )  
			{
				y = area.GetAxis( AxisName.Y, series.YAxisType, series.YSubAxisName );
				crossing = y.Crossing;
				// The recursive call leaves PositiveStackSum and NegativeStackSum at the totals of
				// the series stacked before this one. Those totals are used as the base of the
				// segment.
				yValue = this.GetYValue( common, area, series, point, pointIndex, 0 );

				if ( yValue >= 0 )  
				{
					//positive value --> sum positives
					if( !double.IsNaN( this.PositiveStackSum ) )
					{
						crossing = this.PositiveStackSum;
					}
				}  
				else  
				{
					//negative value --> sum negatives
					if( !double.IsNaN( this.NegativeStackSum ) )
					{
						crossing = this.NegativeStackSum;
					}
				}

				// Example: A=3, B=-2, C=4. For C the cumulative value is 7 and the positive total
				// is 3, so C returns 4. The caller's 7-4 then gives 3, which is where C's bar
				// starts.
				return ( yValue - crossing );
			}

			// The totals are rebuilt from scratch by walking the series in collection order up to
			// and including this one.
			this.PositiveStackSum = double.NaN;		// reset prevPos
			this.NegativeStackSum = double.NaN;		// reset prevNeg

			foreach ( Series tempSeries in common.DataManager.Series )
			{
				if
				( 
					( string.Compare(series.ChartArea, tempSeries.ChartArea, true, CultureInfo.CurrentCulture) == 0 ) &&
					( (string.Compare(series.ChartType, tempSeries.ChartType, true, CultureInfo.InvariantCulture) == 0 )) && 
					tempSeries.IsVisible() )
				{
					string tempBarColors = StackedChartType.GetStackGroupName( tempSeries );

					// While painting, only series in the same key group stack together. Outside
					// painting, every matching series is counted.
					if( !IsPainting || ( tempBarColors == CurrentSeriesKey ) )
					{
						if( double.IsNaN( yValue ) )
						{
							// The indexer reads Points[pointIndex] for every matching series, so
							// each of those series must have a point at that index.
							yValue = tempSeries.Points[pointIndex].YValues[0];
						}
						else
						{
							//default stacking style
							yValue = tempSeries.Points[pointIndex].YValues[0];

							//if this is one of the stacked, add previous positive
							if( ( yValue >= 0 ) && !double.IsNaN( this.PositiveStackSum ) )
							{
								yValue += this.PositiveStackSum;
							}

							//if this is one of the stacked, add previous negative
							if( ( yValue < 0 ) && !double.IsNaN( this.NegativeStackSum ) )
							{
								yValue += this.NegativeStackSum;
							}
						}

						// The loop stops at the requested series before the totals are updated.
						// This leaves the totals at the values stacked beneath it.
						if( string.Compare(series.Name, tempSeries.Name, true, CultureInfo.CurrentCulture) == 0 )
						{
							break;
						}

						if( yValue >= 0 )
						{
							// set next prevPos
							this.PositiveStackSum = yValue;
						}

						if( yValue < 0 )
						{
							// set next prevNeg
							this.NegativeStackSum = yValue;	
						}	
					}
				}
			}
			return yValue;
		}

		/// <summary>
		/// Helper  paint method for 3D bars
		/// </summary>
		/// <param name="selection">Selection mode.</param>
		/// <param name="graph">Chart Graphics object.</param>
		/// <param name="ce">Chart common elements.</param>
		/// <param name="area">Chart Area to paint.</param>
		/// <param name="border">Paint labels only.</param>
		/// <param name="seriesToDraw">Series to be painted.</param>
		private void Paint3D( bool selection, ChartGraphics graph, CommonElements ce, ChartArea area, bool border, Series seriesToDraw )
		{
			ArrayList axes = null;

			// Gets the series combined with seriesToDraw. The 3D layout then returns the points
			// ordered by X and then by Y, each with its own depth, offset and 1-based Index.
			axes = area.GetAxesNames( seriesToDraw.Name );

			ce.DataManager.Series.GetNumberOfPoints( 
				(string[]) axes.ToArray( typeof( string ) ) 
				);

			// combine series
			ArrayList tasks = area.GetAllPoints( 
				axes, 
				this, 
				selection, 
				COPCoordinates.X | COPCoordinates.Y, 
				new DataPointComparer( area, selection, COPCoordinates.X | COPCoordinates.Y ),
				0,
				false
				);
			//now we have a full list of samples ordered first by X then by Y, with details of the series
			//they are from

			if(!border)
			{
				foreach( object obj in tasks )
				{
					DataPoint3D task = (DataPoint3D)obj;

					DataPoint		point = task.Point;			
					Series			series = point.series;										

					this.CurrentSeriesKey = StackedChartType.GetStackGroupName( series );

					point.positionRel = new PointF(float.NaN, float.NaN);

					Axis	x = area.GetAxis( AxisName.X, series.XAxisType, series.XSubAxisName );
					Axis	y = area.GetAxis( AxisName.Y, series.YAxisType, series.YSubAxisName );							
					
					BarDrawingStyle	barDrawingStyle = ChartGraphics.GetBarDrawingStyle( point );	

					// These two values are passed to the 3D bar drawing for the positive and
					// negative ends of the bar. They are forced to 0.5 when a bar end is clamped
					// to the axis view.
					float positiveZero  = 0.5f;
					float negativeZero  = 0.5f;

					bool onlyOnePoint = true;
					bool nothingStackedAfter = false;
					// nothingStackedAfter becomes true at this series. It goes back to false if
					// any later series has a non-zero value at the same index, so it stays true
					// only when nothing non-zero is stacked after this series.
					for( int i=0; i<axes.Count; i++ )
					{
						Series tempSeries = ce.DataManager.Series[i];

						if( (onlyOnePoint == true) && (task.Index <= tempSeries.Points.Count) )
						{
							if( tempSeries.Points[task.Index - 1].YValues[0] != 0 )
							{
								onlyOnePoint = false;

								//this is just testing for this series
								if( tempSeries.Name == series.Name )
								{
									positiveZero = 0f;
								}
							}						
						}
					
						if( tempSeries.Name == series.Name )
						{
							nothingStackedAfter = true;
						}
						else if( task.Index <= tempSeries.Points.Count )
						{
							if( tempSeries.Points[task.Index - 1].YValues[0] != 0 )
							{
								nothingStackedAfter = false;
							}					
						}
					}

					if( nothingStackedAfter == true )
					{
						negativeZero = 0f;
					}

					// With several axis groups that are not clustered, the same test is repeated
					// using only the series that share this series' key.
					if( area.stackGroupNames != null && area.stackGroupNames.Count > 1 && !area.Area3DStyle.Clustered )
					{
						string tempAxesName = StackedChartType.GetStackGroupName( series );

						bool onlyOnePointWithinGroup = true;
						bool nothingStackedAfterWithinGroup = false;
						foreach( string tempAxesName2 in axes )
						{
							Series tempSeries = ce.DataManager.Series[tempAxesName2];

							if( StackedChartType.GetStackGroupName( tempSeries ) == tempAxesName )
							{
								if( onlyOnePointWithinGroup == true && task.Index < tempSeries.Points.Count )
								{
									if( tempSeries.Points[task.Index - 1].YValues[0] != 0 )
									{
										onlyOnePointWithinGroup = false;
										//this is just testing for this series
										if( tempAxesName2 == series.Name )
										{
											positiveZero = 0f;
										}
									}

								}
								if( tempAxesName2 == series.Name )
								{
									nothingStackedAfterWithinGroup = true;
								}
								else if( task.Index < tempSeries.Points.Count )
								{
									if( tempSeries.Points[task.Index - 1].YValues[0] != 0 )
									{
										nothingStackedAfterWithinGroup = false;
									}							
								}
							}						
						}
						if( nothingStackedAfterWithinGroup == true )
						{
							negativeZero = 0f;
						}
					}

					// tmpDouble is the end of the stack, and negYValue is the base of this
					// segment. Both are then converted by y.GetLogValue.
					double tmpDouble = GetYValue( ce, area, series, task.Point, task.Index - 1, 0);

					double negYValue = tmpDouble - GetYValue( ce, area, series, task.Point, task.Index - 1, -1);

					tmpDouble = y.GetLogValue( tmpDouble );
					negYValue = y.GetLogValue( negYValue );

					// Both ends are clamped into the Y view so the 3D solid never extends past the
					// axes.
					if( negYValue > y.ViewMaximum ) 
					{
						negativeZero = 0.5f;
						negYValue = y.ViewMaximum;					
					}
					else if( negYValue < y.ViewMinimum ) 
					{
						positiveZero = 0.5f;
						negYValue = y.ViewMinimum;
					}
					
					if( tmpDouble > y.ViewMaximum ) 
					{
						negativeZero = 0.5f;
						tmpDouble = y.ViewMaximum;
					
					}
					else if( tmpDouble < y.ViewMinimum ) 
					{
						positiveZero = 0.5f;
						tmpDouble = y.ViewMinimum;
					}


					double Ypos = y.GetLinearPosition( tmpDouble );
					double Ypos_prev = y.GetLinearPosition( negYValue );
				
					double xValue2= (task.IsEmpty == true) ? task.Index : point.XValue;
					xValue2 = x.GetLogValue( xValue2 );

					RectangleF rect = RectangleF.Empty;

					try
					{
						rect.Y = (float)(task.Offset - task.Z/2);
						rect.Height = (float)task.Z;
			
						// When the bar grows toward smaller pixel values, its two ends are
						// reversed. The two end values are swapped so each stays tied to the
						// correct face.
						if ( Ypos_prev < Ypos ) 
						{
							float tmp = negativeZero;
							negativeZero = positiveZero;
							positiveZero = tmp;

							rect.X = (float) Ypos_prev;
							rect.Width = (float)Ypos-rect.X;
						}
						else
						{
							rect.X = (float) Ypos;
							rect.Width = (float)Ypos_prev -rect.X;
						}		
					}
					catch(Exception){continue;};				

					// Records where the bar ends before visibility is tested, including for empty
					// points.
					point.positionRel = new PointF(rect.Right, (float)task.Offset );

					if( !point.Empty )
					{					
						GraphicsPath path = null;				

						if( !( (xValue2 < x.ViewMinimum) || (xValue2 > x.ViewMaximum) ) )
						{						
							if( !( (tmpDouble < y.ViewMinimum) && (negYValue < y.ViewMinimum) ) )
							{							
								if( !((tmpDouble > y.ViewMaximum) && (negYValue > y.ViewMaximum)) )
								{
									// Clip values that are partialy out of chart area
									if(	rect.Bottom > area.Position.Y &&
										rect.Y < area.Position.Bottom() )
									{
										// Only the vertical extent is clipped, by trimming the bar
										// to the top and bottom of the plot area. A bar trimmed to
										// zero height is not drawn.
										if(	rect.Y < area.Position.Y)
										{
											rect.Height -= area.Position.Y - rect.Y;
											rect.Y = area.Position.Y;
										}
									
										if(	rect.Bottom > area.Position.Bottom() )
										{
											rect.Height -= rect.Bottom - area.Position.Bottom();
										}										
									
										if(rect.Height < 0) 
											rect.Height = 0;

										if( rect.Height != 0 && rect.Width != 0 ) 
										{
											DrawingOperationType	operation = DrawingOperationType.DrawElement;
											// When hot regions are needed, the drawing call also
											// returns the outline path, which becomes the
											// clickable region.
											if(ce.ProcessModeRegions)
												operation |= DrawingOperationType.CalcElementPath;


											graph.StartHotRegion( point );
											graph.StartAnimation();
											path = graph.Draw3DBar( rect, 
												task.Size,
												task.Thickness,
												area.matrix3D,
												area.Area3DStyle.Light, 
												point.Color, 
												positiveZero, 
												negativeZero, 
												point.BackHatchStyle, 
												point.BackImage, 
												point.BackImageMode,
												point.BackImageTranspColor, 
												point.BackImageAlign, 
												point.BackGradientType, 
												point.BackGradientEndColor,
												point.BorderColor, 
												point.BorderWidth, 
												point.BorderStyle, 
												PenAlignment.Inset, 
												barDrawingStyle,
												false, 
												operation);
											graph.StopAnimation();
											graph.EndHotRegion();

											if (ce.ProcessModeRegions )
											{
												// task.Index is 1-based, so the point index recorded
												// here is one less.
												ce.HotRegionsList.AddHotRegion( path, false, graph, point, series.Name, task.Index - 1 );
											}
										}
									}
								}
							}
						}
					}				
				}
			}

			if(border)
			{
				// Label pass. Labels are drawn only after all bars in the first pass, so 3D faces
				// cannot hide them.
				foreach( object obj in tasks )
				{
					DataPoint3D dataPoint = (DataPoint3D)obj;

					DataPoint		point = dataPoint.Point;			
					Series			series = point.series;			

					Axis	x = area.GetAxis( AxisName.X, series.XAxisType, series.XSubAxisName );
					Axis	y = area.GetAxis( AxisName.Y, series.YAxisType, series.YSubAxisName );							                
					
					this.CurrentSeriesKey = StackedChartType.GetStackGroupName( series );

					double posY =  GetYValue( ce, area, series, dataPoint.Point, dataPoint.Index - 1, 0 );

					// y2_prev is the base of the segment: the cumulative value minus the segment's
					// own value.
					double y2_prev = posY - GetYValue( ce, area, series, dataPoint.Point, dataPoint.Index - 1, -1);

					if(y.Logarithmic)
						posY = Math.Log(posY, y.LogarithmBase);				
            
					double	xValue = dataPoint.X;										
					double	xValue2 = (dataPoint.IsEmpty == true) ? dataPoint.Index : point.XValue;						


										
					double	y3 = dataPoint.Depth;
	
					RectangleF	rect = RectangleF.Empty;

					try
					{
						rect.Y = (float)(dataPoint.Offset - dataPoint.Z/2);
						rect.Height = (float)dataPoint.Z;
			
						// The label rectangle spans from dataPoint.X to dataPoint.Depth along the
						// horizontal axis, ordered so its width is never negative.
						if ( y3<xValue )
						{
							rect.X = (float) y3;
							rect.Width = (float)xValue-rect.X;
						}
						else
						{
							rect.X = (float) xValue;
							rect.Width = (float)y3-rect.X;
						}		
					}
					catch(Exception){continue;};				

					if(point.Empty)
						continue;

					if(y.Logarithmic)
						y2_prev = Math.Log(y2_prev, y.LogarithmBase);					

					if( !(xValue2 < x.ViewMinimum || xValue2 > x.ViewMaximum) && !(posY < y.ViewMinimum && y2_prev < y.ViewMinimum) &&
						!(posY > y.ViewMaximum && y2_prev > y.ViewMaximum) )
						{
							graph.StartAnimation();
							this.DrawPointLabel3D( area, y, graph, ce, rect, dataPoint, series, y2_prev, xValue, dataPoint.Z, dataPoint.Index - 1);
							graph.StopAnimation();
						}
				}
			}
		}

		/// <summary>
		/// Draws the value label of a 3D bar
		/// </summary>
		private void DrawPointLabel3D( ChartArea area, Axis yt, ChartGraphics graph, CommonElements ce, RectangleF rect, DataPoint3D task, Series series, double prevYPos, double yPos, double width, int rowIndex)
		{			
			DataPoint	point = task.Point;  

			// In 3D, a label on the series turns labels on as well, not only a label on the point.
			if( series.ShowLabelAsValue || point.ShowLabelAsValue || point.Label.Length > 0 )
			{
				RectangleF			labelPosition = RectangleF.Empty;					
				StringFormat	format = new StringFormat();

				// If label is empty we should use point value (YValues[0])
				string	currentLabel;
				if(point.Label.Length == 0)
				{
					// yValueIndex -2 gets the point's own value and not the stack end, so the
					// label shows the segment.
					double pointValue = GetYValue( ce, area, series, point, rowIndex, -2 );	
					
					if(RoundLabelValues && point.LabelFormat.Length == 0)
					{
						pointValue = Math.Round(pointValue,2);
					}					

					currentLabel = LabelFormatter.FormatLabel( series.chart, point, pointValue, point.LabelFormat, series.YValueType, ChartElementType.DataPoint );
				}
				else
				{
					currentLabel = point.ReplaceKeywords(point.Label);
				}

				SizeF				labelSize = SizeF.Empty;
				Image				markerimg;				

				// The space taken by a marker is measured only on points where the marker step
				// applies. The label is then moved half a marker width away from it.
				if( point.MarkerStyle != MarkerStyle.None || point.MarkerImage.Length > 0 )
				{

					if( task.Index % series.MarkerStep == 0 )
					{
						if(point.MarkerImage.Length == 0)
						{
							labelSize.Width = point.MarkerSize;
							labelSize.Height = point.MarkerSize;
						}
						else
						{
							markerimg = ce.ImageProvider.GetImage( point.MarkerImage );

							labelSize.Width = markerimg.Width;
							labelSize.Height = markerimg.Height;
						}
						labelSize = graph.GetRelativeSize( labelSize );
					}
				}

				// Position of valuelabel
				BarValueLabelDrawingStyle		labelDrawingStyle = BarValueLabelDrawingStyle.Center;
					
				string labelPosFromAttrib = "";
				if(point.IsAttributeSet(StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")))
				{
					labelPosFromAttrib = point[StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
				}
				else if(series.IsAttributeSet(StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")))
				{
					labelPosFromAttrib = series[StringDecoder.Decode("ᒫᓊᓛᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
				}

				if (labelPosFromAttrib != null && labelPosFromAttrib.Length > 0)
				{
					if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒵᓎᓏᓝ"), true, CultureInfo.InvariantCulture) == 0)
						labelDrawingStyle = BarValueLabelDrawingStyle.Left;
					else if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒻᓒᓐᓑᓝ"), true, CultureInfo.InvariantCulture) == 0)
						labelDrawingStyle = BarValueLabelDrawingStyle.Right;
					else if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ"), true, CultureInfo.InvariantCulture) == 0)
						labelDrawingStyle = BarValueLabelDrawingStyle.Center;
					else if (string.Compare(labelPosFromAttrib, StringDecoder.Decode("ᒸᓞᓝᓜᓒᓍᓎ"), true, CultureInfo.InvariantCulture) == 0)
						labelDrawingStyle = BarValueLabelDrawingStyle.Outside;
				}

				bool retry = false;
				while( !retry )
				{
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Center;

					//
					//Calculate the position and size of area available for the label						
					//

					if (prevYPos < yPos)
					{
						labelPosition.X = rect.Right;
						labelPosition.Width = area.Position.Right() - rect.Right;
					}
					else
					{
						labelPosition.X = area.Position.X;
						labelPosition.Width = rect.X - area.Position.X;
					}
					labelPosition.Y = rect.Y - (float)width/2;
					labelPosition.Height = rect.Height + (float)width;


					if (labelDrawingStyle == BarValueLabelDrawingStyle.Outside)
					{
						if (!labelSize.IsEmpty)
						{
							labelPosition.Width -= Math.Min(labelPosition.Width, labelSize.Width/2);
							if (prevYPos < yPos)
								labelPosition.X += Math.Min(labelPosition.Width, labelSize.Width/2);
						}
					}
					else if (labelDrawingStyle == BarValueLabelDrawingStyle.Left)
					{
						labelPosition = rect;
						format.Alignment = StringAlignment.Near;
					}
					else if (labelDrawingStyle == BarValueLabelDrawingStyle.Center)
					{
						labelPosition = rect;
						format.Alignment = StringAlignment.Center;
					}
					else if (labelDrawingStyle == BarValueLabelDrawingStyle.Right)
					{
						labelPosition = rect;
						format.Alignment = StringAlignment.Far;
						if (!labelSize.IsEmpty)
						{
							labelPosition.Width -= Math.Min(labelPosition.Width, labelSize.Width/2);
							if (prevYPos >= yPos)
								labelPosition.X += Math.Min(labelPosition.Width, labelSize.Width/2);
						}
                    }


					// For bars that grow leftward, near and far are swapped, so Left and Right
					// stay relative to the bar's direction.
					if (prevYPos >= yPos)
					{
						if (format.Alignment == StringAlignment.Far)
							format.Alignment = StringAlignment.Near;
						else if (format.Alignment == StringAlignment.Near)
							format.Alignment = StringAlignment.Far;
					}

					retry = true;
				}

				// Get label size
				SizeF	relativeSize = graph.MeasureStringRel( currentLabel, 
							point.Font,
							new SizeF(labelPosition.Width, labelPosition.Height), 
							format );				
					
				//
				//Calculate the point where string will be drawn (middle of top/left/bottom/right edge)
				//

				PointF	point2 = PointF.Empty;
				// Virtical position
				if (format.Alignment == StringAlignment.Near)
					point2.X = labelPosition.X + relativeSize.Width/2;
				else if (format.Alignment == StringAlignment.Far)
					point2.X = labelPosition.Right - relativeSize.Width/2;
				else
					point2.X = (labelPosition.Left + labelPosition.Right)/2;

				// Horizontal position
				if (format.LineAlignment == StringAlignment.Near)
					point2.Y = labelPosition.Top + relativeSize.Height/2;
				else if (format.LineAlignment == StringAlignment.Far)
					point2.Y = labelPosition.Bottom - relativeSize.Height/2;
				else
					point2.Y = (labelPosition.Bottom + labelPosition.Top)/2;

				// Midle - middle
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				
				// angle of rotation 
				int fontAngle = point.FontAngle;

				//
				// Calculate the line that will be used to calculate the rotation angle
				//
				Point3D[] lineEnds =  new Dundas.Charting.WinControl.Point3D[2];				
				// A short horizontal line at the label's depth is projected through the 3D matrix.
				// Its slope on screen gives the tilt of the label.
				lineEnds[0] = new Point3D(point2.X, point2.Y, task.Size + task.Thickness);
				lineEnds[1]	= new Point3D(point2.X - 20, point2.Y,task.Size + task.Thickness);

				//
				//Transform the line ends, and convert into 2D coords
				//
				area.matrix3D.TransformPoints( lineEnds );
				point2 = lineEnds[0].PointF;
				// The tilt is applied only to horizontal text. Text rotated by another angle keeps
				// the angle it was given.
				if( fontAngle == 0 || fontAngle == 180 )//only needed if string is horizontal
				{
					lineEnds[0].PointF = graph.GetAbsolutePoint( lineEnds[0].PointF );
					lineEnds[1].PointF = graph.GetAbsolutePoint( lineEnds[1].PointF );			

					// Example: if the projected line runs 20 pixels across and 5 pixels down,
					// atan(0.25) gives about 14 degrees, which is added to the font angle.
					float angleOfLine = (float)(Math.Atan( (lineEnds[1].Y - lineEnds[0].Y)/(lineEnds[1].X-lineEnds[0].X) ));
				
					angleOfLine = (float)Math.Round(angleOfLine*180f/3.1415927f);

					fontAngle += (int)angleOfLine;
				}

				//
				//Render the string
				//				
				SizeF	relativeSize2 = SizeF.Empty;
				
				if(!point2.IsEmpty)
				{
					if( relativeSize2.IsEmpty )
					{
						relativeSize2 = graph.GetRelativeSize( graph.MeasureString(currentLabel, 
							point.Font, 							
							new SizeF(1000f, 1000f),
							new StringFormat( StringFormat.GenericTypographic ) 
							) );
					}

					RectangleF				r = RectangleF.Empty;
					SizeF		newLabelSize = new SizeF( relativeSize2.Width, relativeSize2.Height );

					newLabelSize.Height = newLabelSize.Height + relativeSize2.Height/8;
					// Adds the same padding as the 2D label: one eighth of the height and one
					// average character width.
					newLabelSize.Width = newLabelSize.Width + newLabelSize.Width/currentLabel.Length;

					r	= new RectangleF( 
						point2.X - newLabelSize.Width/2,
						point2.Y - newLabelSize.Height/2 - relativeSize2.Height/10,
						newLabelSize.Width,
						newLabelSize.Height );							
					
					// The brush is disposed in the finally block, so it is released even if
					// drawing throws.
					SolidBrush	valueNameBrush = new SolidBrush(point.FontColor);
					try
					{
						graph.DrawPointLabelStringRel( 
							ce, 
							currentLabel, 
							point.Font, 
							valueNameBrush, 
							point2, 
							format, 
							fontAngle,
							r,
							point.LabelBackColor, 
							point.LabelBorderColor, 
							point.LabelBorderWidth, 
							point.LabelBorderStyle,  
							series,  
							point, 
							rowIndex	);
					}
					finally
					{
						if( valueNameBrush != null )
						valueNameBrush.Dispose();

					}
				}

				format.Dispose();
				format = null;
			}
		}

		/// <summary>
		/// Gets the Y value of an empty point, interpolated from its non empty neighbours
		/// </summary>
		/// <param name="point">The current point</param>
		/// <param name="index">Index of the point</param>
		/// <param name="seriesIndex">Y value index</param>
		/// <returns>Interpolated Y value</returns>
		internal double GetInterpolatedYValue( DataPoint point, int index, int seriesIndex )
		{
			double prevPoint = 0, currentPoint = 0;
			int prevIndex = 0;
			int nextIndex = point.series.Points.Count-1;

			//*******************************************************************
			//** Get Empty point value
			//*******************************************************************
			string	emptyPointValue = "";
			// An empty-point value set on EmptyPointStyle overrides one set on the series itself.
			if(point.series.EmptyPointStyle.IsAttributeSet(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")))
			{
				emptyPointValue = point.series.EmptyPointStyle[StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")];
			}
			else if(point.series.IsAttributeSet(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")))
			{
				emptyPointValue = point.series[StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎ")];
			}

			//*******************************************************************
			//** If empty points should be inserted as zero or not inserted
			//*******************************************************************
			if(string.Compare(emptyPointValue, StringDecoder.Decode("ᓃᓎᓛᓘ"), false, CultureInfo.InvariantCulture) == 0 ||
				string.Compare(emptyPointValue, StringDecoder.Decode(""), false, CultureInfo.InvariantCulture) == 0)
				return 0;
			
			//*******************************************************************
			//** Find "previous"" non empty point
			//*******************************************************************
			for(int i=index; i>=0; i--)
			{
				if(!point.series.Points[i].Empty)
				{
					prevPoint = point.series.Points[i].YValues[seriesIndex];
					prevIndex = i;
					break;
				}
				prevPoint = double.NaN;
			}

			//*******************************************************************
			//** Find "next"" non empty point
			//*******************************************************************
			for(int i=index; i<point.series.Points.Count; i++)
			{
				if(!point.series.Points[i].Empty)
				{
					currentPoint = point.series.Points[i].YValues[seriesIndex];
					nextIndex = i;
					break;
				}
				currentPoint = double.NaN;
			}

			//*******************************************************************
			//** If previous point is empty
			//*******************************************************************
			if(double.IsNaN(prevPoint))
			{
				//*******************************************************************
				//** If current point is also empty
				//*******************************************************************
				if(double.IsNaN(currentPoint))
				{
					prevPoint = 0;
				}
				//*******************************************************************
				//** If current point is not empty
				//*******************************************************************
				else
				{
					prevPoint = currentPoint;
				}
			}

			//*******************************************************************
			//** If current point is empty prevPoint is copied to current value
			//*******************************************************************
			if(double.IsNaN(currentPoint))
			{
				currentPoint = prevPoint;
			}

			//*******************************************************************
			//** Caclulate point value
			//*******************************************************************
			if(point.series.Points[nextIndex].XValue == point.series.Points[prevIndex].XValue)
			{
				return (prevPoint + currentPoint)/2;
			}
			double slope = (prevPoint-currentPoint)/(point.series.Points[nextIndex].XValue - point.series.Points[prevIndex].XValue);
			// Linear interpolation on X. Example: a value of 10 at X=1 and 20 at X=3 gives slope
			// -5, so X=2 gives 5+10=15.
			return -slope*(point.XValue - point.series.Points[prevIndex].XValue) + prevPoint;
			
		}
#endregion
	}
}
