using System;
using System.ComponentModel;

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

		[Category("Scale"), Description("Minimum of the axis; NaN takes it from the data.")]
		public double Minimum
		{
			get { return this.minimum; }
			set
			{
				this.minimum = value;
				this.Invalidate();
			}
		}

		[Category("Scale"), Description("Maximum of the axis; NaN takes it from the data.")]
		public double Maximum
		{
			get { return this.maximum; }
			set
			{
				this.maximum = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(0.0), Description("Interval of the axis; 0 takes it from the data.")]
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

		[Category("Interval"), DefaultValue(0.0), Description("Offset of the first interval.")]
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
}
