using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Style of the labels of an axis: interval, format and font.
	/// </summary>
	public class Label
	{
		#region Fields

		// Axis of the labels
		internal Axis _axis = null;

		private bool enabled = true;
		private bool showEndLabels = true;
		private double interval = 0;
		private DateTimeIntervalType intervalType = DateTimeIntervalType.NotSet;
		private double intervalOffset = 0;
		private DateTimeIntervalType intervalOffsetType = DateTimeIntervalType.NotSet;
		private string format = string.Empty;
		private Font font = new Font("Microsoft Sans Serif", 8F);
		private Color fontColor = Color.Black;
		private int fontAngle = 0;

		// Interval that the axis scale gives labels that set none
		internal double autoInterval = 0;
		internal DateTimeIntervalType autoIntervalType = DateTimeIntervalType.NotSet;

		#endregion

		#region Constructors

		public Label()
		{
		}

		public Label(Axis axis)
		{
			this._axis = axis;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the labels are shown.")]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				this.enabled = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that labels are shown at both ends of the axis.")]
		public bool ShowEndLabels
		{
			get { return this.showEndLabels; }
			set
			{
				this.showEndLabels = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Interval of the labels: their own, else the one the axis scale gives (0 on an axis
		/// of indexed points, which has a label for each point).
		/// </summary>
		[Category("Interval"), DefaultValue(0.0), Description("Interval of the labels; 0 takes the axis interval.")]
		public double Interval
		{
			get { return (this.interval != 0) ? this.interval : this.autoInterval; }
			set
			{
				this.interval = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(DateTimeIntervalType.NotSet), Description("Unit of the labels interval.")]
		public DateTimeIntervalType IntervalType
		{
			get { return (this.intervalType != DateTimeIntervalType.NotSet) ? this.intervalType : this.autoIntervalType; }
			set
			{
				this.intervalType = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(0.0), Description("Offset of the first label.")]
		public double IntervalOffset
		{
			get { return this.intervalOffset; }
			set
			{
				this.intervalOffset = value;
				this.Invalidate();
			}
		}

		[Category("Interval"), DefaultValue(DateTimeIntervalType.NotSet), Description("Unit of the labels interval offset.")]
		public DateTimeIntervalType IntervalOffsetType
		{
			get { return this.intervalOffsetType; }
			set
			{
				this.intervalOffsetType = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(""), Description("Format of the label values, such as N2 or {0:C}.")]
		public string Format
		{
			get { return this.format; }
			set
			{
				this.format = (value == null) ? string.Empty : value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Font of the labels.")]
		public Font Font
		{
			get { return this.font; }
			set
			{
				this.font = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of the labels.")]
		public Color FontColor
		{
			get { return this.fontColor; }
			set
			{
				this.fontColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(0), Description("Angle of the label text.")]
		public int FontAngle
		{
			get { return this.fontAngle; }
			set
			{
				if(value < -90 || value > 90)
				{
					throw new ArgumentOutOfRangeException("value", "The label angle must be in the -90 - 90 range.");
				}
				this.fontAngle = value;
				this.Invalidate();
			}
		}

		#endregion

		private void Invalidate()
		{
			if(this._axis != null)
			{
				this._axis.Invalidate();
			}
		}
	}

	/// <summary>
	/// A label of an axis over a range of values, set by the user or generated from the scale.
	/// </summary>
	public class CustomLabel
	{
		#region Fields

		// Axis of the label
		internal Axis parentAxis = null;

		// True for a label that the user set; false for one that the scale generated
		internal bool customLabel = true;

		private double from = 0;
		private double to = 0;
		private string text = string.Empty;
		private int rowIndex = 0;
		private LabelMark labelMark = LabelMark.None;
		private GridTick gridTick = GridTick.None;

		#endregion

		#region Constructors

		public CustomLabel()
		{
		}

		public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMark markStyle)
		{
			this.from = fromPosition;
			this.to = toPosition;
			this.text = text;
			this.rowIndex = labelRow;
			this.labelMark = markStyle;
		}

		public CustomLabel(double fromPosition, double toPosition, string text, LabelRow row, LabelMark markStyle)
			: this(fromPosition, toPosition, text, (row == LabelRow.Normal) ? 0 : 1, markStyle)
		{
		}

		public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMark markStyle, GridTick gridTick)
			: this(fromPosition, toPosition, text, labelRow, markStyle)
		{
			this.gridTick = gridTick;
		}

		public CustomLabel(double fromPosition, double toPosition, string text, LabelRow row, LabelMark markStyle, GridTick gridTick)
			: this(fromPosition, toPosition, text, row, markStyle)
		{
			this.gridTick = gridTick;
		}

		#endregion

		#region Properties

		/// <summary>
		/// True for a label that the user added; such labels stop the labels generated from
		/// the scale.
		/// </summary>
		internal bool gen
		{
			get { return this.customLabel; }
		}

		[Category("Position"), Description("Axis value where the label starts.")]
		public double From
		{
			get { return this.from; }
			set
			{
				this.from = value;
				this.Invalidate();
			}
		}

		[Category("Position"), Description("Axis value where the label ends.")]
		public double To
		{
			get { return this.to; }
			set
			{
				this.to = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Label text.")]
		public string Text
		{
			get { return this.text; }
			set
			{
				this.text = value;
				this.Invalidate();
			}
		}

		[Category("Position"), DefaultValue(0), Description("Row of the label, 0 next to the axis.")]
		public int RowIndex
		{
			get { return this.rowIndex; }
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("value", "The row index cannot be negative.");
				}
				this.rowIndex = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(LabelMark.None), Description("Mark drawn beside the label.")]
		public LabelMark LabelMark
		{
			get { return this.labelMark; }
			set
			{
				this.labelMark = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(GridTick.None), Description("Grid line and tick mark drawn at the label.")]
		public GridTick GridTick
		{
			get { return this.gridTick; }
			set
			{
				this.gridTick = value;
				this.Invalidate();
			}
		}

		#endregion

		private void Invalidate()
		{
			if(this.parentAxis != null)
			{
				this.parentAxis.Invalidate();
			}
		}
	}

	/// <summary>
	/// A strip or line drawn across the plotting area at axis values.
	/// </summary>
	public class StripLine
	{
		// Axis of the strip line
		internal Axis axis = null;

		private double intervalOffset = 0;
		private double stripWidth = 0;
		private Color backColor = Color.Empty;

		[Category("Position"), DefaultValue(0.0), Description("Axis value where the strip starts.")]
		public double IntervalOffset
		{
			get { return this.intervalOffset; }
			set
			{
				this.intervalOffset = value;
				this.Invalidate();
			}
		}

		[Category("Position"), DefaultValue(0.0), Description("Width of the strip in axis values; 0 draws a line.")]
		public double StripWidth
		{
			get { return this.stripWidth; }
			set
			{
				this.stripWidth = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of the strip.")]
		public Color BackColor
		{
			get { return this.backColor; }
			set
			{
				this.backColor = value;
				this.Invalidate();
			}
		}

		private void Invalidate()
		{
			if(this.axis != null)
			{
				this.axis.Invalidate();
			}
		}
	}
}
