using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Class holds axis' labels and methods for calculating the labels automatically.
	/// </summary>
	public class AxisLabels: AxisScale
	{
		#region Axis Labels Fields

		private CustomLabelsCollection _labels;

		#endregion

		#region Axis Labels Properties

		/// <summary>
		/// Stores style of the axis labels.
		/// </summary>
		[Category("Labels")]
        [Description("Axis labels style.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(StringDecoder.LabelStyleConverter))]
		[Bindable( true )]
		[NotifyParentProperty(true)]
		public Label LabelStyle
		{
			get
			{
				return this._labelStyle;
			}

			set
			{
				this._labelStyle = value;
				this._labelStyle._axis = (Axis)this;
                this.CustomLabels.OwnerAxis = (Axis)this;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the list of custom labels for the axis.
		/// </summary>
		[Editor(typeof(StringDecoder.CustomLabelsEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("Labels")]
        [Description("Custom labels collection.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Bindable( true )]
		public CustomLabelsCollection CustomLabels
		{
            get
			{
				return this._labels;
			}
		}

		#endregion // Axis Labels Properties

		#region Axis Labels Constructors

		/// <summary>
		/// The public constructor is used to construct the AxisLabels object.
		/// </summary>
		public AxisLabels() : base()
		{
			this._labelStyle = new Label((Axis)this);
			this._labels = new CustomLabelsCollection((Axis)this);
		}
		
		#endregion

		#region Axis Labels Methods
		
		/// <summary>
		/// Whether grid lines are present in any role
		/// </summary>
		internal bool HasGridLines()
		{
			if(this.CustomLabels.Count > 0)
			{
				foreach(CustomLabel customLabel in this.CustomLabels)
				{
					if((customLabel.GridTick & GridTick.GridLine) == GridTick.GridLine)
					{
						return true;
					}
				}
			}

			return false;
		}


		/// <summary>
		/// Whether tick marks are present in any role
		/// </summary>
		internal bool HasTickMarks()
		{
			if(this.CustomLabels.Count > 0)
			{
				foreach(CustomLabel customLabel in this.CustomLabels)
				{
					if((customLabel.GridTick & GridTick.TickMark) == GridTick.TickMark)
					{
						return true;
					}
				}
			}

			return false;
		}


		/// <summary>
		/// Method calculates default position, interval, interval offset and Axis labels for the axis.
		/// </summary>
		internal void GenerateLabels(bool autoAxis)
		{
			// Build sub-axis
			foreach(SubAxis subAxis in ((Axis)this).SubAxes)
			{
				subAxis.GenerateLabels(true);
			}


			// Stop function execution if auto calculation is disabled
			if(!this.LabelStyle.Enabled || !this._doAutoCalcs)
			{
				return;
			}

			// Check if labels are supported by the chart type
			if(this.ChartArea != null && this.ChartArea._3DSceneEnabled && this._axisName != AxisName.Y)
			{
				StringDecoder.AxisLabelSupport chartType = this.ChartArea.ChartAreaIChartType();
				if(chartType == null || !chartType.XAxisLabelsSupported())
				{
                    return;
				}
			}

			// Check if custom labels were added by user
			bool customLabelsExist = false;
			foreach(CustomLabel customeLabel in this.CustomLabels)
			{
				if(customeLabel.gen)
				{
					// A generated label counts as user-owned only on the first row, or on any row
					// when the area is circular; any such label stops the auto-regeneration
					// below.
					if(customeLabel.RowIndex == 0 || this.ChartArea._3DSceneEnabled)
					{
						customLabelsExist = true;
					}
				}
			}

			if(autoAxis)
			{
				// Remove all generated labels
				if(!customLabelsExist)
				{
					for(int i = 0; i < this.CustomLabels.Count; i++)
					{
						if(this.CustomLabels[i].RowIndex == 0)
						{
							this.CustomLabels.RemoveAt(i);
							// Restarting at -1 makes the next pass begin at index 0, so the scan
							// starts over after every removal and no label is skipped when the
							// list shifts down by one.
							i = -1;
						}
					}
				}
				else
				{
                    // When an auto axis already holds generated labels, they are kept as they are
                    // and nothing is rebuilt.
                    return;
				}
			}

			// Get series indexes
			ArrayList seriesIndexes = null;
			if(this._axisName == AxisName.X)
			{
				seriesIndexes = this.ChartArea.GetXAxisSeries(AxisType.Primary, ((Axis)this).SubAxisName);
			}
			else if(_axisName == AxisName.Y)
			{
				seriesIndexes = this.ChartArea.GetYAxisSeries(AxisType.Primary, ((Axis)this).SubAxisName);
			}
			else if(this._axisName == AxisName.X2)
			{
				seriesIndexes = this.ChartArea.GetXAxisSeries(AxisType.Secondary, ((Axis)this).SubAxisName);
			}
			else if(this._axisName == AxisName.Y2)
			{
				seriesIndexes = this.ChartArea.GetYAxisSeries(AxisType.Secondary, ((Axis)this).SubAxisName);
			}

			// Stop building if there are not data-bound series
			if(seriesIndexes.Count == 0)
			{
                return;
			}

			// Get the first series in collection
			bool seriesFirstXValueZero = ChartElement.IsSeriesHasXValues(this.Chart.Series[(string)seriesIndexes[0]]);
			bool doXValueBind = true;
			if(!seriesFirstXValueZero)
			{
				doXValueBind = ChartElement.IsSeriesChartTypeRectengular(this.Chart.Series[(string)seriesIndexes[0]]);
			}

			// Position for items at the begining and at the end
			int pos = 0;
			if(this.LabelStyle.ShowEndLabels)
			{
				pos = 1;
			}

			// Do autocalculations on custom labels
			bool autoCalcCustomLabels = false;
			Dundas.Charting.WinControl.ChartTypes.IChartType iChartType = this.Chart.GetChartType(this.ChartArea.Area3DStyle.ChartType);
			if(!iChartType.RequireAxes) 
				return;

			if(this._axisName == AxisName.Y || this._axisName == AxisName.Y2)
			{
				autoCalcCustomLabels = false;
			}
			else
			{
				autoCalcCustomLabels = true;
			}
			// Category labels are built per point only when all the series share the same value
			// types.
			if(autoCalcCustomLabels && !IsValueTypesEqual((string[])seriesIndexes.ToArray(typeof(string))))
			{
				autoCalcCustomLabels = false;
			}
			if(autoCalcCustomLabels)
			{
				// An explicit interval or offset turns off per-point labels in favour of interval
				// stepping.
				if(this.LabelStyle.IntervalOffset != 0.0 || this.LabelStyle.Interval != 0.0)
				{
					autoCalcCustomLabels = false;
				}
			}

			ChartValueTypes valueType;
			if(this._axisName == AxisName.X || this._axisName == AxisName.X2)
			{
				valueType = this.Chart.Series[(string)seriesIndexes[0]].indexedXValueType;
			}
			else
			{
				valueType = this.Chart.Series[(string)seriesIndexes[0]].YValueType;
			}

			// Value type DateTime
			if(this.LabelStyle.IntervalType != DateTimeIntervalType.NotSet && 
				this.LabelStyle.IntervalType != DateTimeIntervalType.Number &&
				valueType != ChartValueTypes.Time && 
				valueType != ChartValueTypes.Date)
			{
				valueType = ChartValueTypes.DateTime;
			}

			double calcMinimum = this.ActualMinimum;
			double calcMaximum = this.ActualMaximum;

			// Automatically calculate locations of custom labels if it is required
			if(autoCalcCustomLabels)
			{
				int seriesPointCount = this.Chart.Series.GetNumberOfPoints((string[])seriesIndexes.ToArray(typeof(string)));
				// Add a label before the first point if ShowEndLabels = true
				if(pos == 1)
				{
					// The end label before the first point is centred on position 0.
					this.CustomLabels.AddLabel(
						-0.5, 
						0.5, 
						LabelFormatter.FormatLabel(this.Chart, this, 0, this.LabelStyle.Format, valueType, ChartElementType.AxisLabels), 
						false);
				}
				// Automatically calculate labels locations
				for(int pointIndex = 0; pointIndex < seriesPointCount; pointIndex++)
				{
					// For point index i the label covers i+0.5 to i+1.5, centred on the 1-based
					// position i+1 that indexed points use.
					this.CustomLabels.AddLabel(
						pointIndex + 0.5, 
						pointIndex + 1.5, 
						LabelFormatter.FormatLabel(this.Chart, this, pointIndex + 1, this.LabelStyle.Format, valueType, ChartElementType.AxisLabels), 
						false);
				}
				// Add a label after the last point if ShowEndLabels = true
				if(pos == 1)
				{
					this.CustomLabels.AddLabel(
						seriesPointCount + 0.5, 
						seriesPointCount + 1.5, 
						LabelFormatter.FormatLabel(this.Chart, this, seriesPointCount + 1, this.LabelStyle.Format, valueType, ChartElementType.AxisLabels), 
						false);
				}

				// Loop through all series of this axis
				foreach(string xAxisSeriesIndex in seriesIndexes)
				{
					// Loop through all points of this series
					int pointIndex;
					// With end labels, index 0 holds the leading end label, so the matching of
					// points starts at 1.
					if(pos == 1)
					{
						pointIndex = 1;
					}
					else
					{
						pointIndex = 0;
					}
					
					foreach (DataPoint point in this.Chart.Series[xAxisSeriesIndex].Points)
					{
						// Skip sub labels
						while (this.CustomLabels[pointIndex].RowIndex > 0)
						{
							++pointIndex;
						}

						// Set point axis label
						if(this._axisName == AxisName.X || this._axisName == AxisName.X2)
						{
							if (point.AxisLabel.Length > 0)
							{
								this.CustomLabels[pointIndex].Text = point.AxisLabel;
							}
						}

						++pointIndex;
					}
				}
			}
			else
			{
				if(calcMinimum == calcMaximum)
				{
                    return;
				}

				Series primaryXAxisSeries = null;
				if((_axisName == AxisName.X || _axisName == AxisName.X2))
				{
					ArrayList axisIndexes = this.ChartArea.GetXAxisSeries((this._axisName == AxisName.X) ? AxisType.Primary : AxisType.Secondary, ((Axis)this).SubAxisName);
					// Get primary X axis sereis
					if(axisIndexes.Count > 0)
					{
						primaryXAxisSeries = this.Chart.Series[(string)axisIndexes[0]];
						if(primaryXAxisSeries != null)
						{
							// Only an indexed first series drives index-based interval stepping;
							// otherwise it is treated as having no such series.
							if(!primaryXAxisSeries.XValueIndexed)
							{
								primaryXAxisSeries = null;
							}
						}
					}
				}
				
				// Get labels interval type
				DateTimeIntervalType interType = (this.LabelStyle.IntervalOffsetType == DateTimeIntervalType.NotSet) ? 
					this.LabelStyle.IntervalType : this.LabelStyle.IntervalOffsetType;

				// Move the startLabel closer to the start of the axis
				double startLabel = calcMinimum;
				if(!this.ChartArea._3DSceneEnabled || this._axisName == AxisName.Y || this._axisName == AxisName.Y2)
				{
					startLabel = AdjustIntervalStart(startLabel, this.LabelStyle.Interval, this.LabelStyle.IntervalType, primaryXAxisSeries);
				}
				// Adjust the interval
				if(this.LabelStyle.IntervalOffset != 0.0 && primaryXAxisSeries == null)
				{
					startLabel += GetIntervalSize(startLabel, this.LabelStyle.IntervalOffset, interType, primaryXAxisSeries, 0, DateTimeIntervalType.Number, true);
				}

				// Date and time values or indexed series
				if(valueType == ChartValueTypes.DateTime || valueType == ChartValueTypes.Date || valueType == ChartValueTypes.Time || primaryXAxisSeries != null)
				{
					// Loop through all labels
					double pos1 = startLabel;
					double pos2;
					decimal pos3;
					string sLabel;

					// This bails out before the loop when more than 10000 labels would be
					// produced.
					if((calcMaximum - startLabel) / GetIntervalSize(startLabel, this.LabelStyle.Interval, this.LabelStyle.IntervalType, primaryXAxisSeries, 0, DateTimeIntervalType.Number, true) > 10000.0)
					{
						return;
					}

                    int loopCounter = 0;
                    // rangeEnd and rangeStart sit half an interval inside the axis ends, so
                    // without end labels the labels centred on the ends are left out.
                    double rangeEnd = calcMaximum - this.GetIntervalSize(calcMaximum, this.LabelStyle.Interval, this.LabelStyle.IntervalType, primaryXAxisSeries, this.LabelStyle.IntervalOffset, interType, true) / 2;
                    double rangeStart = calcMinimum + this.GetIntervalSize(calcMinimum, this.LabelStyle.Interval, this.LabelStyle.IntervalType, primaryXAxisSeries, this.LabelStyle.IntervalOffset, interType, true) / 2;
					// The comparison is done in decimal so that accumulated double rounding in
					// pos1 does not drop or add a label at the maximum.
					while((decimal)pos1 <= (decimal)calcMaximum)
					{
						double offsetSize = GetIntervalSize(pos1, this.LabelStyle.Interval, this.LabelStyle.IntervalType, primaryXAxisSeries, this.LabelStyle.IntervalOffset, interType, true);
						
						// Real value
						pos2 = pos1;
						if(this.Logarithmic)
						{
							pos2 = Math.Pow(this.logarithmBase, pos2);
						}
						
						// Stop if loop counter has been exceed it's limits
						if(loopCounter++ > 10000)
						{
							return;
						}

                        // Stop at the last label when end labels are hidden
                        if (pos == 0 && pos1 >= rangeEnd)
                        {
                            return;
                        }

						// The label occupies one interval centred on pos1, from pos1 - size/2 to
						// pos1 + size/2; for example pos1 = 10 with size 2 spans 9 to 11.
						pos3 = (decimal)(pos1 - offsetSize * 0.5);
						// Skip the first label when end labels are hidden
						if(pos == 0 && pos1 <= rangeStart)
						{
							pos1 += offsetSize;
							continue;
						}

						if(pos3 <= (decimal)calcMaximum)
						{
							sLabel = this.GetLabelText(seriesIndexes, pos2, !seriesFirstXValueZero, doXValueBind);
							if(sLabel.Length == 0)
							{
								// A formatted label is added only up to the last value; on an
								// indexed series the label at exactly the last value is also left
								// out.
								if(pos1 <= this.GetLastValue && (pos1 != this.GetLastValue || !this.Chart.Series[seriesIndexes[0]].XValueIndexed))
								{
									this.CustomLabels.AddLabel(
										pos1 - offsetSize * 0.5, 
										pos1 + offsetSize * 0.5,
										LabelFormatter.FormatLabel(this.Chart, this, pos2, this.LabelStyle.Format, valueType, ChartElementType.AxisLabels),
										false);
								}
							}
							else
							{
								this.CustomLabels.AddLabel(
                                    pos1 - offsetSize * 0.5,
									pos1 + offsetSize * 0.5,
									sLabel,
									false);
							}
						}

						pos1 += offsetSize;
					}
				}
				else
				{
					if(startLabel != calcMinimum)
					{
						// When the interval start was moved away from the minimum, one extra
						// interval is emitted before the start so the first label is not lost.
						pos = 1;
					}

                    double pos3;
                    double pos4;
                    string sLabel;

                    int loopCounter = 0;
                    // The loop steps in decimal to avoid drift from repeated double addition. With
                    // pos = 0 the loop stops 1.5 intervals before the maximum.
                    for (pos3 = startLabel - pos * this.LabelStyle.Interval; pos3 < calcMaximum - 1.5 * this.LabelStyle.Interval * (1 - pos); pos3 = (double)((decimal)pos3 + (decimal)this.LabelStyle.Interval))
					{
						// Stop if loop counter has been exceed it's limits
						if(++loopCounter > 10000)
						{
							return;
						}

						// If a labels interval is smaller than scale precision, then 
						// using scale precision for calculations.

						// Minimum positions
                        double minimumLabelPos = (double)((decimal)pos3 + (decimal)this.LabelStyle.Interval);
						double minimumPosLog = double.NegativeInfinity;
						double minimumIntervalLog = double.NegativeInfinity;
						if(this.LabelStyle.Interval != 0)
						{
							minimumPosLog = Math.Log(this.LabelStyle.Interval);
						}
						if(minimumLabelPos != 0)
						{
							minimumIntervalLog = Math.Log(Math.Abs(minimumLabelPos));
						}

						// The rounding precision is the magnitude of the log of the interval plus
						// 5, capped at 15, which is the largest digit count Math.Round accepts for
						// doubles.
						int logToRound = (int)Math.Abs(minimumPosLog) + 5;
						if(logToRound > 15)
						{
							logToRound = 15;
						}

                        // Rounding applies only when the position's magnitude is far above the
                        // interval's, which removes float noise from positions like
                        // 1000000.0000001.
                        if (Math.Abs(minimumPosLog) < Math.Abs(minimumIntervalLog) - 5)
                        {
                            minimumLabelPos = Math.Round(minimumLabelPos, logToRound);
                        }

						if((calcMaximum - startLabel) / this.LabelStyle.Interval > 10000.0)
						{
							return;
						}

						if(this.Logarithmic)
						{
							minimumLabelPos = Math.Pow(this.logarithmBase, minimumLabelPos);
						}
						// The label spans from pos3 + 0.5*interval to pos3 + 1.5*interval, centred
						// on pos3 + interval; for example pos3 = 0 with interval 10 gives 5 to 15.
						pos4 = (double)((decimal)pos3 + (decimal)this.LabelStyle.Interval * new decimal(5, 0, 0, false, 1));
						double pos5 = (double)((decimal)pos3 + (decimal)this.LabelStyle.Interval * new decimal(15, 0, 0, false, 1));
						if((decimal)pos4 <= (decimal)calcMaximum && (decimal)((pos4 + pos5) / 2) <= (decimal)calcMaximum)
						{
							sLabel = this.GetLabelText(seriesIndexes, minimumLabelPos, !seriesFirstXValueZero, doXValueBind);
							// Very long text for a tiny position is taken as float residue around
							// zero, so zero is formatted instead.
							if(sLabel.Length > 15 && minimumLabelPos < 0.000001)
							{
								minimumLabelPos = 0;
							}
							if(sLabel.Length == 0)
							{
                                if (!this.Chart.Series[seriesIndexes[0]].XValueIndexed || !(pos3 > this.GetLastValue))
								{
                                    this.CustomLabels.AddLabel(pos4, pos5, LabelFormatter.FormatLabel(this.Chart, this, minimumLabelPos, this.LabelStyle.Format, valueType, ChartElementType.AxisLabels), false);
								}
							}
							else
							{
								this.CustomLabels.AddLabel(pos4, pos5, sLabel, false);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Method searches the labels for specified value. If not found, returns string.Empty.
		/// </summary>
		/// <param name="xAxisSeriesIndex">Series names.</param>
		/// <param name="position">Value position.</param>
		/// <param name="zeroXValues">first series point's X value is zero?</param>
		/// <param name="doXValueBind">True if series chart type is either Bar or Column.</param>
		/// <returns>Returns the label from the series or string.Empty if not found.</returns>
		private string GetLabelText(ArrayList xAxisSeriesIndex, double position, bool zeroXValues, bool doXValueBind)
		{
			int maxPointCount = 0;
			foreach(string seriesIndex in xAxisSeriesIndex)
			{
				Series series = this.Chart.Series[seriesIndex];
				maxPointCount = Math.Max(maxPointCount, series.Points.Count);
			}

			bool customLabelsEmpty = true;
			
			foreach(string seriesIndex in xAxisSeriesIndex)
			{
				Series series = this.Chart.Series[seriesIndex];
				if(this._axisName == AxisName.X || this._axisName == AxisName.X2)
				{
					// End-point axis labels are checked only when an interval is set or the series
					// has a single point.
					if(this.Interval != 0.0 || maxPointCount == 1)
					{
						if(!series.XValueIndexed)
						{
							// Both the first and the last point must carry labels; Points[0]
							// assumes the series is not empty.
							if(series.Points[0].AxisLabel.Length > 0 && series.Points[series.Points.Count - 1].AxisLabel.Length > 0)
							{
								customLabelsEmpty = false;
							}
						}
					}
				}
				// A series is searched when its X values are non-zero, or when indexed binding
				// applies.
				if(!series.XValueZero || (zeroXValues && doXValueBind))
				{
					string cLabel = GetCustomLabelText(series, position, zeroXValues, doXValueBind);
					if(cLabel != "")
					{
						return cLabel;
					}
				}
			}
			if(!customLabelsEmpty)
			{
				return StringDecoder.TextResources.Decode("ᒉ");
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Method searches the labels for specified value. If not found, returns string.Empty.
		/// </summary>
		/// <param name="xAxisSeries">Series name.</param>
		/// <param name="position">Value position.</param>
		/// <param name="zeroXValues">first series point's X value is zero?</param>
		/// <param name="doXValueBind">True if series chart type is either Bar or Column.</param>
		/// <returns>Returns the label from the series or string.Empty if not found.</returns>
		private string GetCustomLabelText(Series xAxisSeries, double position, bool zeroXValues, bool doXValueBind)
		{
			int pos = 1;
			if(this._axisName == AxisName.Y || this._axisName == AxisName.Y2)
			{
				return "";
			}
			else if(this._axisName == AxisName.X && xAxisSeries.XAxisType == AxisType.Primary)
			{
			}
			else if(this._axisName == AxisName.X2 && xAxisSeries.XAxisType == AxisType.Secondary)
			{
			}
			else
			{
				// Both branches return empty, so a series on a non-matching axis never yields a
				// label.
				if(xAxisSeries.XSubAxisName != ((Axis)this).SubAxisName)
				{
					return "";
				}
				else
				{
					return "";
				}
			}
            foreach (DataPoint point in xAxisSeries.Points)
			{
				// Use position in collection to search for label text
				if(doXValueBind)
				{
					// With index binding, pos is the 1-based point index matched against the axis
					// position.
					if(position == pos)
					{
						// A point with no label falls back to its formatted X value, but only when
						// X values exist.
						if(point.AxisLabel.Length == 0 && zeroXValues)
						{
							return LabelFormatter.FormatLabel(this.Chart, this, point.XValue, this.LabelStyle.Format, xAxisSeries.XValueType, ChartElementType.AxisLabels);
						}
						else
						{
							string parsedXLabel = point.ReplaceKeywords(point.AxisLabel, false);
							return parsedXLabel;
						}
					}
				}
				// Use value matching position in X axis to search for label text
				else
				{
					// Without index binding the match needs the exact X value, and a double
					// equality test misses near values.
					if(point.XValue == position)
					{
						string parsedXLabel = point.ReplaceKeywords(point.AxisLabel, false);
						return parsedXLabel;
					}
				}

				++pos;
			}

			return "";
		}

		#endregion // Axis Labels Methods
	}
}
