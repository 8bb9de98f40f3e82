using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Position of an axis in its chart area.
	/// </summary>
	public enum AxisPosition
	{
		Left,
		Right,
		Top,
		Bottom
	}

	/// <summary>
	/// Scale of an axis: minimum, maximum, interval and the interval arithmetic of numbers and
	/// dates. Minimum, Maximum and Interval are taken from the data while they are not set.
	/// </summary>
	public class AxisScale : ChartElement
	{
		#region Fields

		// Axis name
		internal AxisName _axisName = AxisName.X;

		// Chart area that holds the axis
		internal ChartArea chartArea = null;

		// Label style of the axis (used by AxisLabels)
		internal Label _labelStyle;

		// True while the labels are generated from the scale
		internal bool _doAutoCalcs = true;

		// Scale set by the user (NaN = from the data)
		private double minimum = double.NaN;
		private double maximum = double.NaN;
		private double interval = 0;
		private DateTimeIntervalType intervalType = DateTimeIntervalType.Auto;
		private double intervalOffset = 0;
		private DateTimeIntervalType intervalOffsetType = DateTimeIntervalType.Auto;

		// Scale in use
		internal double actualMinimum = 0;
		internal double actualMaximum = 100;
		internal double actualInterval = 10;
		internal double lastValue = 100;

		private bool logarithmic = false;
		internal double logarithmBase = 10;
		private double crossing = double.NaN;
		private bool reverse = false;
		private bool margin = true;
		private AxisDataView scaleView = new AxisDataView();

		// Position of the axis in its chart area
		internal AxisPosition axisPosition = AxisPosition.Left;

		#endregion

		#region Properties

		internal Chart Chart
		{
			get { return (this.chartArea != null) ? this.chartArea.GetChart() : null; }
		}

		internal ChartArea ChartArea
		{
			get { return this.chartArea; }
		}

		[Category("Scale"), Description("Minimum of the axis; NaN takes it from the data."), TypeConverter(typeof(App.ChartStyling.AxisScaleLimitConverter))]
		public double Minimum
		{
			get { return this.minimum; }
			set
			{
				this.minimum = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), Description("Maximum of the axis; NaN takes it from the data."), TypeConverter(typeof(App.ChartStyling.AxisScaleLimitConverter))]
		public double Maximum
		{
			get { return this.maximum; }
			set
			{
				this.maximum = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(0.0), Description("Interval of the axis; 0 takes it from the data."), TypeConverter(typeof(App.ChartStyling.AxisIntervalConverter))]
		public double Interval
		{
			get { return this.interval; }
			set
			{
				this.interval = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(DateTimeIntervalType.Auto), Description("Unit of the interval.")]
		public DateTimeIntervalType IntervalType
		{
			get { return this.intervalType; }
			set
			{
				this.intervalType = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(0.0), Description("Offset of the first interval."), TypeConverter(typeof(App.ChartStyling.AxisIntervalConverter))]
		public double IntervalOffset
		{
			get { return this.intervalOffset; }
			set
			{
				this.intervalOffset = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(DateTimeIntervalType.Auto), Description("Unit of the interval offset.")]
		public DateTimeIntervalType IntervalOffsetType
		{
			get { return this.intervalOffsetType; }
			set
			{
				this.intervalOffsetType = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), DefaultValue(false), Description("Indicates that the scale is logarithmic.")]
		public bool Logarithmic
		{
			get { return this.logarithmic; }
			set
			{
				this.logarithmic = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), DefaultValue(10.0), Description("Base of the logarithmic scale.")]
		public double LogarithmBase
		{
			get { return this.logarithmBase; }
			set
			{
				if(value < 2)
				{
					throw new ArgumentOutOfRangeException("value", "The logarithm base must be 2 or more.");
				}
				this.logarithmBase = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), Description("Axis value where the other axis crosses and columns start; NaN takes 0, or the nearest end of the scale."), TypeConverter(typeof(App.ChartStyling.AxisScaleLimitConverter))]
		public double Crossing
		{
			get
			{
				double value = this.crossing;
				if(double.IsNaN(value))
				{
					value = this.logarithmic ? Math.Pow(this.logarithmBase, this.ViewMinimum) : 0;
				}
				double scaleValue = this.GetLogValue(value);
				if(scaleValue < this.ViewMinimum)
				{
					return this.logarithmic ? Math.Pow(this.logarithmBase, this.ViewMinimum) : this.ViewMinimum;
				}
				if(scaleValue > this.ViewMaximum)
				{
					return this.logarithmic ? Math.Pow(this.logarithmBase, this.ViewMaximum) : this.ViewMaximum;
				}
				return value;
			}
			set
			{
				this.crossing = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), DefaultValue(false), Description("Indicates that the axis runs from its maximum to its minimum.")]
		public bool Reverse
		{
			get { return this.reverse; }
			set
			{
				this.reverse = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), DefaultValue(true), Description("Indicates that the scale of an X axis leaves room around the first and last points.")]
		public bool Margin
		{
			get { return this.margin; }
			set
			{
				this.margin = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(AxisEnabled.Auto), Description("Whether the axis is shown: as its series need it, always or never.")]
		public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;

		[Category("Scale"), DefaultValue(true), Description("Indicates that the scale starts from zero.")]
		public bool StartFromZero { get; set; } = true;

		[Category("Scale"), DefaultValue(IntervalAutoMode.FixedCount), Description("How the interval is chosen when it is not set.")]
		public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;

		[Category("Scale"), Description("Scale breaks of the axis.")]
		public AxisScaleBreakStyle ScaleBreakStyle { get; set; } = new AxisScaleBreakStyle();

		[Category("Scale"), Description("Scroll bar of the axis.")]
		public AxisScrollBar ScrollBar { get; set; } = new AxisScrollBar();

		/// <summary>
		/// The visible part of the scale; its Size is NaN while the whole scale is shown.
		/// </summary>
		[Category("Scale"), Description("Visible part of the scale.")]
		public AxisDataView ScaleView
		{
			get { return this.scaleView; }
			set { this.scaleView = value; }
		}

		/// <summary>
		/// Position of the axis in its chart area.
		/// </summary>
		internal AxisPosition AxisPosition
		{
			get { return this.axisPosition; }
			set { this.axisPosition = value; }
		}

		/// <summary>
		/// True for an axis drawn on the left or right side.
		/// </summary>
		internal bool IsVertical
		{
			get { return this.axisPosition == AxisPosition.Left || this.axisPosition == AxisPosition.Right; }
		}

		/// <summary>
		/// Interval and unit as the user set them: NaN and NotSet where they come from the data.
		/// </summary>
		internal IntervalData intervalData
		{
			get
			{
				return new IntervalData(
					(this.interval == 0) ? double.NaN : this.interval,
					(this.intervalType == DateTimeIntervalType.Auto) ? DateTimeIntervalType.NotSet : this.intervalType);
			}
		}

		/// <summary>
		/// Smallest visible value, in scale units (the logarithm on a logarithmic axis).
		/// </summary>
		internal double ViewMinimum
		{
			get { return this.actualMinimum; }
		}

		/// <summary>
		/// Largest visible value, in scale units.
		/// </summary>
		internal double ViewMaximum
		{
			get { return this.actualMaximum; }
		}

		/// <summary>
		/// Interval between labels, grid lines and tick marks in use.
		/// </summary>
		internal double ActualInterval
		{
			get { return this.actualInterval; }
		}

		/// <summary>
		/// Minimum of the scale in use.
		/// </summary>
		internal double ActualMinimum
		{
			get { return this.actualMinimum; }
		}

		/// <summary>
		/// Maximum of the scale in use.
		/// </summary>
		internal double ActualMaximum
		{
			get { return this.actualMaximum; }
		}

		/// <summary>
		/// Largest data value on the axis (the scale may reach past it).
		/// </summary>
		internal double GetLastValue
		{
			get { return this.lastValue; }
		}

		#endregion

		#region Scale and positions

		/// <summary>
		/// Sets the scale from the data range, where the user set no minimum, maximum or
		/// interval. An indexed axis shows the points 1 to n; other scales get a round interval
		/// (1, 2 or 5 times a power of ten, or a date unit) and round ends. With the margin, an
		/// X axis leaves half a point interval free at each end.
		/// </summary>
		internal void CalculateScale(double dataMinimum, double dataMaximum, bool indexed, int pointCount, double pointsInterval, bool dateValues, bool isXAxis)
		{
			if(indexed)
			{
				dataMinimum = 1;
				dataMaximum = Math.Max(1, pointCount);
				pointsInterval = 1;
			}
			if(double.IsNaN(dataMinimum) || double.IsNaN(dataMaximum))
			{
				dataMinimum = 0;
				dataMaximum = 100;
			}
			this.lastValue = dataMaximum;
			if(this.logarithmic)
			{
				dataMinimum = Math.Log(Math.Max(dataMinimum, double.Epsilon), this.logarithmBase);
				dataMaximum = Math.Log(Math.Max(dataMaximum, double.Epsilon), this.logarithmBase);
				this.lastValue = dataMaximum;
			}
			double minimum = double.IsNaN(this.minimum) ? dataMinimum : this.GetLogValue(this.minimum);
			double maximum = double.IsNaN(this.maximum) ? dataMaximum : this.GetLogValue(this.maximum);
			if(isXAxis && this.margin && !this.logarithmic)
			{
				if(double.IsNaN(this.minimum))
				{
					minimum -= pointsInterval / 2;
				}
				if(double.IsNaN(this.maximum))
				{
					maximum += pointsInterval / 2;
				}
			}
			if(minimum == maximum)
			{
				double spread = (minimum == 0) ? 1 : Math.Abs(minimum) / 10;
				minimum -= spread;
				maximum += spread;
			}

			double step = this.interval;
			DateTimeIntervalType type = this.intervalType;
			if(indexed && step == 0)
			{
				step = 1;
				type = DateTimeIntervalType.Number;
			}
			else if(this.logarithmic && step == 0)
			{
				step = 1;
				type = DateTimeIntervalType.Number;
			}
			else if(dateValues && (step == 0 || type == DateTimeIntervalType.Auto))
			{
				double days = maximum - minimum;
				type = (days > 730) ? DateTimeIntervalType.Years : (days > 60) ? DateTimeIntervalType.Months : (days > 14) ? DateTimeIntervalType.Weeks : (days > 2) ? DateTimeIntervalType.Days : DateTimeIntervalType.Hours;
				if(step == 0)
				{
					double unit = CalcInterval(double.NaN, 1, type);
					step = Math.Max(1, RoundInterval(days / unit / 5));
				}
			}
			else if(step == 0)
			{
				// An X axis steps no finer than its points
				step = RoundInterval((maximum - minimum) / 5);
				if(isXAxis && step < pointsInterval)
				{
					step = pointsInterval;
				}
				type = DateTimeIntervalType.Number;
			}
			else if(type == DateTimeIntervalType.Auto)
			{
				type = DateTimeIntervalType.Number;
			}

			// Round ends on a number axis that are taken from the data
			if(!indexed && !dateValues && type == DateTimeIntervalType.Number)
			{
				if(double.IsNaN(this.minimum) && !(isXAxis && this.margin))
				{
					minimum = Math.Floor(minimum / step) * step;
				}
				if(double.IsNaN(this.maximum) && !(isXAxis && this.margin))
				{
					maximum = Math.Ceiling(maximum / step) * step;
				}
			}
			this.actualMinimum = minimum;
			this.actualMaximum = maximum;
			this.actualInterval = step;
			this.actualIntervalType = type;
			this._labelStyle.autoInterval = indexed ? 0 : step;
			this._labelStyle.autoIntervalType = indexed ? DateTimeIntervalType.NotSet : type;
		}

		/// <summary>
		/// 1, 2 or 5 times the power of ten next to the value.
		/// </summary>
		private static double RoundInterval(double value)
		{
			if(value <= 0 || double.IsNaN(value) || double.IsInfinity(value))
			{
				return 1;
			}
			double magnitude = Math.Pow(10, Math.Floor(Math.Log10(value)));
			double normal = value / magnitude;
			double step = (normal < 1.5) ? 1 : (normal < 3) ? 2 : (normal < 7) ? 5 : 10;
			return step * magnitude;
		}

		/// <summary>
		/// Unit of the interval in use.
		/// </summary>
		internal DateTimeIntervalType actualIntervalType = DateTimeIntervalType.Number;

		/// <summary>
		/// The value in scale units: its logarithm on a logarithmic axis.
		/// </summary>
		internal double GetLogValue(double value)
		{
			if(this.logarithmic)
			{
				return Math.Log(value, this.logarithmBase);
			}
			return value;
		}

		/// <summary>
		/// Relative coordinate (percent of the picture) of a value in scale units.
		/// </summary>
		internal double GetLinearPosition(double value)
		{
			RectangleF plot = (this.chartArea != null) ? this.chartArea.PlotAreaPosition : new RectangleF(0, 0, 100, 100);
			double range = this.actualMaximum - this.actualMinimum;
			double part = (range == 0) ? 0 : (value - this.actualMinimum) / range;
			if(this.reverse)
			{
				part = 1 - part;
			}
			if(this.IsVertical)
			{
				return plot.Bottom - part * plot.Height;
			}
			return plot.X + part * plot.Width;
		}

		/// <summary>
		/// Relative coordinate of a data value.
		/// </summary>
		internal double GetPosition(double value)
		{
			return this.GetLinearPosition(this.GetLogValue(value));
		}

		/// <summary>
		/// Data value at a relative coordinate: the inverse of GetPosition.
		/// </summary>
		internal double PositionToValue(double position)
		{
			RectangleF plot = (this.chartArea != null) ? this.chartArea.PlotAreaPosition : new RectangleF(0, 0, 100, 100);
			double part = this.IsVertical ? (plot.Bottom - position) / plot.Height : (position - plot.X) / plot.Width;
			if(this.reverse)
			{
				part = 1 - part;
			}
			double value = this.actualMinimum + part * (this.actualMaximum - this.actualMinimum);
			return this.logarithmic ? Math.Pow(this.logarithmBase, value) : value;
		}

		/// <summary>
		/// Relative length of an interval of the scale along the axis.
		/// </summary>
		internal double GetPixelInterval(double interval)
		{
			RectangleF plot = (this.chartArea != null) ? this.chartArea.PlotAreaPosition : new RectangleF(0, 0, 100, 100);
			double range = this.actualMaximum - this.actualMinimum;
			return (range == 0) ? 0 : interval / range * (this.IsVertical ? plot.Height : plot.Width);
		}

		/// <summary>
		/// An interval of the given unit in axis values (days for dates).
		/// </summary>
		internal double CalcInterval(double viewSize, double interval, DateTimeIntervalType type)
		{
			switch(type)
			{
				case DateTimeIntervalType.Years:
					return interval * 365;
				case DateTimeIntervalType.Months:
					return interval * 30;
				case DateTimeIntervalType.Weeks:
					return interval * 7;
				case DateTimeIntervalType.Days:
					return interval;
				case DateTimeIntervalType.Hours:
					return interval / 24;
				case DateTimeIntervalType.Minutes:
					return interval / 1440;
				case DateTimeIntervalType.Seconds:
					return interval / 86400;
				case DateTimeIntervalType.Milliseconds:
					return interval / 86400000;
			}
			return interval;
		}

		#endregion

		#region Interval arithmetic

		/// <summary>
		/// Moves a start value back to the beginning of its interval.
		/// </summary>
		internal double AdjustIntervalStart(double start, double intervalSize, DateTimeIntervalType type, Series series)
		{
			return AdjustIntervalStart(start, intervalSize, type, series, 0, DateTimeIntervalType.Number, true, false);
		}

		/// <summary>
		/// Moves a start value back to the beginning of its interval: a multiple of the interval
		/// for numbers and indexed points, the start of the day, week, month or year for dates.
		/// </summary>
		internal double AdjustIntervalStart(double start, double intervalSize, DateTimeIntervalType type, Series series, double intervalOffset, DateTimeIntervalType offsetType, bool forceIntIndex, bool forceAbsInterval)
		{
			if(intervalSize <= 0)
			{
				return start;
			}
			if(series != null && series.XValueIndexed)
			{
				return forceIntIndex ? Math.Floor(start) : start;
			}
			if(type == DateTimeIntervalType.Number || type == DateTimeIntervalType.Auto || type == DateTimeIntervalType.NotSet)
			{
				return Math.Floor(start / intervalSize) * intervalSize;
			}
			DateTime date = DateTime.FromOADate(start);
			switch(type)
			{
				case DateTimeIntervalType.Years:
					return new DateTime(date.Year, 1, 1).ToOADate();
				case DateTimeIntervalType.Months:
					return new DateTime(date.Year, date.Month, 1).ToOADate();
				case DateTimeIntervalType.Weeks:
					return date.Date.AddDays(-(int)date.DayOfWeek).ToOADate();
				case DateTimeIntervalType.Days:
					return date.Date.ToOADate();
				case DateTimeIntervalType.Hours:
					return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0).ToOADate();
				case DateTimeIntervalType.Minutes:
					return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0).ToOADate();
				case DateTimeIntervalType.Seconds:
					return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second).ToOADate();
			}
			return start;
		}

		/// <summary>
		/// Size, in axis values, of the interval that starts at the current value: the interval
		/// itself for numbers, the length of so many days, weeks, months or years for dates.
		/// </summary>
		internal double GetIntervalSize(double current, double interval, DateTimeIntervalType type, Series series, double intervalOffset, DateTimeIntervalType offsetType, bool forceIntIndex)
		{
			if(type == DateTimeIntervalType.Number || type == DateTimeIntervalType.Auto || type == DateTimeIntervalType.NotSet || (series != null && series.XValueIndexed))
			{
				return interval;
			}
			DateTime date = DateTime.FromOADate(current);
			DateTime next = date;
			switch(type)
			{
				case DateTimeIntervalType.Years:
					next = date.AddYears((int)Math.Max(1, Math.Floor(interval)));
					break;
				case DateTimeIntervalType.Months:
					next = date.AddMonths((int)Math.Max(1, Math.Floor(interval)));
					break;
				case DateTimeIntervalType.Weeks:
					next = date.AddDays(7 * interval);
					break;
				case DateTimeIntervalType.Days:
					next = date.AddDays(interval);
					break;
				case DateTimeIntervalType.Hours:
					next = date.AddHours(interval);
					break;
				case DateTimeIntervalType.Minutes:
					next = date.AddMinutes(interval);
					break;
				case DateTimeIntervalType.Seconds:
					next = date.AddSeconds(interval);
					break;
				case DateTimeIntervalType.Milliseconds:
					next = date.AddMilliseconds(interval);
					break;
			}
			return next.ToOADate() - current;
		}

		/// <summary>
		/// True when all the named series have the same X value type.
		/// </summary>
		internal bool IsValueTypesEqual(string[] seriesNames)
		{
			Chart chart = this.Chart;
			if(chart == null || seriesNames.Length == 0)
			{
				return true;
			}
			ChartValueTypes first = chart.Series[seriesNames[0]].XValueType;
			foreach(string name in seriesNames)
			{
				if(chart.Series[name].XValueType != first)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
	}

	/// <summary>
	/// An interval and its unit.
	/// </summary>
	internal class IntervalData
	{
		internal IntervalData(double interval, DateTimeIntervalType intervalType)
		{
			this.Interval = interval;
			this.IntervalType = intervalType;
		}

		internal double Interval { get; private set; }

		internal DateTimeIntervalType IntervalType { get; private set; }
	}

	/// <summary>
	/// The visible part of an axis scale.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AxisDataView
	{
		private double size = double.NaN;

		[Category("Scale"), Description("Size of the visible part of the scale; NaN shows the whole scale.")]
		public double Size
		{
			get { return this.size; }
			set { this.size = value; }
		}

		[Category("Scale"), DefaultValue(double.NaN), Description("Start of the visible part of the scale; NaN shows the whole scale.")]
		public double Position { get; set; } = double.NaN;

		[Category("Scale"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the size.")]
		public DateTimeIntervalType SizeType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Scale"), DefaultValue(double.NaN), Description("Smallest size of the visible part.")]
		public double MinSize { get; set; } = double.NaN;

		[Category("Scale"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the smallest size.")]
		public DateTimeIntervalType MinSizeType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Scale"), DefaultValue(true), Description("Indicates that the user may zoom the scale.")]
		public bool Zoomable { get; set; } = true;

		[Category("Scroll"), DefaultValue(double.NaN), Description("Step of a small scroll.")]
		public double SmallScrollSize { get; set; } = double.NaN;

		[Category("Scroll"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the small scroll step.")]
		public DateTimeIntervalType SmallScrollSizeType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Scroll"), DefaultValue(1.0), Description("Smallest step of a small scroll.")]
		public double SmallScrollMinSize { get; set; } = 1.0;

		[Category("Scroll"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the smallest small scroll step.")]
		public DateTimeIntervalType SmallScrollMinSizeType { get; set; } = DateTimeIntervalType.Auto;
	}
}
