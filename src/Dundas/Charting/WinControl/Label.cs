/*
 * Holds axis label settings in three classes: Label for the style of the generated labels,
 * CustomLabel for a single label spanning a range of axis values, and StripLine for a band or line
 * across the plotting area. Each class keeps a reference to its axis, and its checked setters
 * store the value and then ask that axis to repaint. With no axis attached, the repaint request is
 * skipped. Label's Interval and IntervalType fall back to the internal auto fields while left at 0
 * or NotSet, so values written into those fields take effect only while the user value is unset.
 * The auto-properties in the saved-settings regions only hold values and trigger no repaint.
 */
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
		/// <summary>
		/// Each Label creates its own font instance as the default.
		/// </summary>
		private Font font = new Font("Microsoft Sans Serif", 8F);
		private Color fontColor = Color.Black;
		private int fontAngle = 0;

		// Interval that the axis scale gives labels that set none
		internal double autoInterval = 0;
		/// <summary>
		/// Counterpart of autoInterval for the unit, returned by IntervalType while the label's own
		/// unit is NotSet.
		/// </summary>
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
			// Example: an own interval of 0 with autoInterval 5 reads back as 5. Setting 2 then
			// reads 2, and setting 0 again restores the fallback to 5.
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
			// Works like the Interval fallback: a stored NotSet returns the auto unit, so reading
			// the property may not give back what was last set.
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
				// Null is stored as an empty string, and the field starts empty, so Format never
				// returns null.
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
				// The check runs before the store, so an angle such as 91 or -120 throws and
				// leaves both the old angle and the picture unchanged. The bounds -90 and 90
				// themselves are accepted.
				if(value < -90 || value > 90)
				{
					throw new ArgumentOutOfRangeException("value", "The label angle must be in the -90 - 90 range.");
				}
				this.fontAngle = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Saved settings

		[Category("Appearance"), DefaultValue(false), Description("Indicates that neighbouring labels are placed in two rows.")]
		public bool OffsetLabels { get; set; }

		[Category("Appearance"), DefaultValue(false), Description("Indicates that labels that do not fit are cut.")]
		public bool TruncatedLabels { get; set; }

		#endregion

		/// <summary>
		/// Shared by every Label setter. A Label built with the parameterless constructor has no
		/// axis, so its changes are only stored.
		/// </summary>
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

		/// <summary>
		/// From and To are stored as given, with no check that From is below To.
		/// </summary>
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

		/// <summary>
		/// Writes the fields directly instead of going through the setters, so building a label
		/// requests no repaint.
		/// </summary>
		public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMark markStyle)
		{
			this.from = fromPosition;
			this.to = toPosition;
			this.text = text;
			this.rowIndex = labelRow;
			this.labelMark = markStyle;
		}

		/// <summary>
		/// Maps LabelRow.Normal to row index 0 and any other LabelRow value to 1, then chains to
		/// the index-based constructor.
		/// </summary>
		public CustomLabel(double fromPosition, double toPosition, string text, LabelRow row, LabelMark markStyle)
			: this(fromPosition, toPosition, text, (row == LabelRow.Normal) ? 0 : 1, markStyle)
		{
		}

		/// <summary>
		/// Chains to the five-argument index constructor and then adds the grid line and tick mark
		/// setting.
		/// </summary>
		public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMark markStyle, GridTick gridTick)
			: this(fromPosition, toPosition, text, labelRow, markStyle)
		{
			this.gridTick = gridTick;
		}

		/// <summary>
		/// Goes through the LabelRow constructor, so the same Normal-to-0 mapping applies, then
		/// sets the grid line and tick mark setting.
		/// </summary>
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
				// A negative value throws before anything is stored, leaving the label and the
				// picture unchanged.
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

		#region Saved settings

		[Category("Appearance"), Description("Color of the label text.")]
		public Color TextColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Color of the label mark.")]
		public Color MarkColor { get; set; } = Color.Empty;

		[Category("Image"), DefaultValue(""), Description("Name of the image of the label.")]
		public string Image { get; set; } = string.Empty;

		[Category("Image"), Description("Color of the image drawn as transparent.")]
		public Color ImageTranspColor { get; set; } = Color.Empty;

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the label.")]
		public string ToolTip { get; set; } = string.Empty;

		[Category("Position"), DefaultValue(LabelRow.First), Description("Row of the label: the first one next to the axis or the second one.")]
		public LabelRow Row
		{
			// Any index other than 0 reads as Second, so a label on row 2 reports Second, and
			// writing Second stores 1, which moves it to row 1. Writes go through RowIndex, so
			// they are range checked and also request a repaint.
			get { return (this.rowIndex == 0) ? LabelRow.First : LabelRow.Second; }
			set { this.RowIndex = (value == LabelRow.First) ? 0 : 1; }
		}

		#endregion

		/// <summary>
		/// Axis of the label.
		/// </summary>
		internal Axis GetAxis()
		{
			return this.parentAxis;
		}

		/// <summary>
		/// None of the constructors here set parentAxis, so until it is assigned elsewhere, changes
		/// to the label are only stored.
		/// </summary>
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

		/// <summary>
		/// Axis that the strip line belongs to.
		/// </summary>
		internal Axis GetAxis()
		{
			return this.axis;
		}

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

		#region Saved settings

		/// <summary>
		/// Unlike IntervalOffset, StripWidth and BackColor, these auto-properties only hold values,
		/// and setting one requests no repaint of the axis.
		/// </summary>
		[Category("Position"), DefaultValue(0.0), Description("Interval at which the strip repeats; 0 draws it once.")]
		public double Interval { get; set; }

		[Category("Position"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the interval.")]
		public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Position"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the interval offset.")]
		public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Position"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the strip width.")]
		public DateTimeIntervalType StripWidthType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching.")]
		public ChartHatchStyle BackHatchStyle { get; set; } = ChartHatchStyle.None;

		[Category("Appearance"), DefaultValue(""), Description("File name of the background image.")]
		public string BackImage { get; set; } = string.Empty;

		[Category("Appearance"), DefaultValue(ChartImageWrapMode.Tile), Description("How the background image fills the element.")]
		public ChartImageWrapMode BackImageMode { get; set; } = ChartImageWrapMode.Tile;

		[Category("Appearance"), Description("Color of the background image drawn as transparent.")]
		public Color BackImageTranspColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartImageAlign.TopLeft), Description("Alignment of an unscaled background image.")]
		public ChartImageAlign BackImageAlign { get; set; } = ChartImageAlign.TopLeft;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Border color.")]
		public Color BorderColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Border style.")]
		public ChartDashStyle BorderStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), DefaultValue(1), Description("Border width.")]
		public int BorderWidth { get; set; } = 1;

		[Category("Title"), DefaultValue(""), Description("Title text of the strip.")]
		public string Title { get; set; } = string.Empty;

		[Category("Title"), Description("Color of the strip title.")]
		public Color TitleColor { get; set; } = Color.Black;

		/// <summary>
		/// Each strip line creates its own default title font.
		/// </summary>
		[Category("Title"), Description("Font of the strip title.")]
		public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);

		[Category("Title"), DefaultValue(StringAlignment.Far), Description("Horizontal alignment of the strip title.")]
		public StringAlignment TitleAlignment { get; set; } = StringAlignment.Far;

		[Category("Title"), DefaultValue(StringAlignment.Near), Description("Vertical alignment of the strip title.")]
		public StringAlignment TitleLineAlignment { get; set; } = StringAlignment.Near;

		/// <summary>
		/// The type converter from the design namespace controls how the angle is shown and edited
		/// in a property grid.
		/// </summary>
		[Category("Title"), DefaultValue(0), Description("Angle of the strip title."), TypeConverter(typeof(Design.StripLineTitleAngleConverter))]
		public int TitleAngle { get; set; }

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the strip.")]
		public string ToolTip { get; set; } = string.Empty;

		#endregion

		/// <summary>
		/// Called only by the three setters above. A strip line with no axis attached keeps the
		/// change without requesting a repaint.
		/// </summary>
		private void Invalidate()
		{
			if(this.axis != null)
			{
				this.axis.Invalidate();
			}
		}
	}
}
