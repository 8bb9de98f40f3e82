/*
 * Holds the line settings of an axis's grid lines and tick marks, with TickMark reusing every Grid
 * field and adding a length and a placement. Each setter stores its value and then asks the owning
 * axis to repaint. Grid's Invalidate helper skips that request while no axis is attached, as with
 * the public parameterless constructors. The internal constructors take the axis and a major flag:
 * major lines start enabled, while minor ones start disabled and lighter. GetInterval resolves the
 * spacing in use and falls back to the axis's ActualInterval when the lines have no interval of
 * their own.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Grid lines of an axis, drawn across the plotting area at each interval.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Grid
	{
		#region Fields

		// Axis of the grid lines
		internal Axis axis;

		private bool enabled;
		private double interval = 0;
		private Color lineColor = Color.Gray;
		private int lineWidth = 1;
		private ChartDashStyle lineStyle = ChartDashStyle.Solid;

		#endregion

		#region Constructors

		public Grid()
		{
		}

		/// <summary>
		/// Minor grid lines start disabled, light gray and dotted. Major ones start enabled and
		/// keep the field defaults of gray, solid and one pixel wide.
		/// </summary>
		internal Grid(Axis axis, bool major)
		{
			this.axis = axis;
			this.enabled = major;
			if(!major)
			{
				this.lineColor = Color.LightGray;
				this.lineStyle = ChartDashStyle.Dot;
			}
		}

		#endregion

		#region Properties

		[Category("Appearance"), Description("Indicates that the lines are drawn.")]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				this.enabled = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(0.0), Description("Interval of the lines; 0 takes the axis interval (a fifth of it for minor lines).")]
		public double Interval
		{
			get { return this.interval; }
			set
			{
				this.interval = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Line color.")]
		public Color LineColor
		{
			get { return this.lineColor; }
			set
			{
				this.lineColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(1), Description("Line width.")]
		public int LineWidth
		{
			get { return this.lineWidth; }
			set
			{
				this.lineWidth = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Line style.")]
		public ChartDashStyle LineStyle
		{
			get { return this.lineStyle; }
			set
			{
				this.lineStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Axis of the lines.
		/// </summary>
		internal Axis Axis
		{
			get { return this.axis; }
		}

		#endregion

		#region Saved settings

		[Category("Interval"), DefaultValue(double.NaN), Description("Offset of the lines.")]
		public double IntervalOffset { get; set; } = double.NaN;

		[Category("Interval"), DefaultValue(DateTimeIntervalType.NotSet), Description("Type of the interval.")]
		public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.NotSet;

		[Category("Interval"), DefaultValue(DateTimeIntervalType.NotSet), Description("Type of the interval offset.")]
		public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.NotSet;

		[Category("Appearance"), DefaultValue(true), Description("Disabled flag of the lines as saved with the chart.")]
		public bool Disabled { get; set; } = true;

		#endregion

		/// <summary>
		/// Interval of the lines in use: their own, else the axis' (a fifth of it for minor
		/// lines).
		/// </summary>
		internal double GetInterval(bool major)
		{
			// Zero means the lines have no interval of their own. Example: Interval 0 with an axis
			// ActualInterval of 10 gives 10 for major lines and 10 / 5 = 2 for minor ones, while
			// Interval 3 gives 3 either way.
			if(this.interval != 0)
			{
				return this.interval;
			}
			return major ? this.axis.ActualInterval : this.axis.ActualInterval / 5;
		}

		private void Invalidate()
		{
			if(this.axis != null)
			{
				this.axis.Invalidate();
			}
		}
	}

	/// <summary>
	/// Tick marks of an axis, drawn on the axis line at each interval.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TickMark : Grid
	{
		private float size = 1F;
		private TickMarkStyle style = TickMarkStyle.Outside;

		public TickMark()
		{
		}

		/// <summary>
		/// The base constructor runs first, so the axis is already attached when these setters
		/// request a repaint. Tick marks replace the grid colors with black solid lines for both
		/// kinds. Minor tick marks stay disabled from the base constructor and get half the default
		/// length.
		/// </summary>
		internal TickMark(Axis axis, bool major) : base(axis, major)
		{
			this.LineColor = Color.Black;
			this.LineStyle = ChartDashStyle.Solid;
			if(!major)
			{
				this.size = 0.5F;
			}
		}

		[Category("Appearance"), DefaultValue(1F), Description("Length of the tick marks in percents of the picture.")]
		public float Size
		{
			get { return this.size; }
			set
			{
				this.size = value;
				this.axis.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(TickMarkStyle.Outside), Description("Where the tick marks are drawn against the axis line.")]
		public TickMarkStyle Style
		{
			get { return this.style; }
			set
			{
				this.style = value;
				this.axis.Invalidate();
			}
		}
	}
}
