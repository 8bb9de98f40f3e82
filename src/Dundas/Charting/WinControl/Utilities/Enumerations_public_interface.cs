/*
 * Declares option sets used by the charting and serialization code. They cover how circular and
 * polar data are drawn, what value stands in for an empty point, which stock value a label shows,
 * and whether open, close or both are shown. For serialization, they cover where a property is
 * written, which serialization phase is running, and a table of property names bound to fixed
 * integer values. Only enumerations are declared here, so there are no methods, no shared state
 * and no call order to keep. Members without explicit values are numbered from zero in declaration
 * order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// An enumeration which defines the way circular data is drawn.
	/// </summary>
	public enum CircularAreaDrawingStyle
	{		
		/// <summary>
		/// The circle is approximated using a polygon
		/// </summary>
		Polygon,
		/// <summary>
		/// A circle is used.
		/// </summary>
		Circle
	}
	/// <summary>
	/// Empty Point Value Attribute
	/// </summary>
	public enum EmptyPointValueAttribute
	{		
		/// <summary>
		/// Average
		/// </summary>
		Average,
		/// <summary>
		/// Zero
		/// </summary>
		Zero
	}
	/// <summary>
	/// Stock Label Value Type Attribute
	/// </summary>
	public enum StockLabelValueTypeAttribute
	{		
		/// <summary>
		/// High
		/// </summary>
		High,
		/// <summary>
		/// Low
		/// </summary>
		Low,
		/// <summary>
		/// Open
		/// </summary>
		Open,
		/// <summary>
		/// Close
		/// </summary>
		Close
	}
	/// <summary>
	/// Stock Show OpenClose Attribute
	/// </summary>
	public enum StockShowOpenCloseAttribute
	{		
		/// <summary>
		/// Both
		/// </summary>
		Both,
		/// <summary>
		/// Open
		/// </summary>
		Open,
		/// <summary>
		/// Close
		/// </summary>
		Close
	}
	//********************************************************************
	///	<summary>
	///	An enumeration which defines the way circular data is drawn.
	///	</summary>
	//********************************************************************
	internal enum PolarDrawingStyle
	{
		///<summary>
		///A line is drawn between points
		///</summary>
		Line,

		///<summary>
		///Individual markers are drawn at points
		///</summary>
		Marker
	}
	/// <summary>
	/// Public, with implicit values Hidden 0, Attribute 1 and Element 2, so a field of this type
	/// that is never assigned reads as Hidden. Inserting a member before Element would raise
	/// Element's number and change what any integer already stored for it maps back to.
	/// </summary>
	public enum SerializationVisibility
	{
		/// <summary>
		/// Value 0 and the default of the type, so leaving a visibility unset is the same as
		/// choosing this member.
		/// </summary>
		Hidden,
		Attribute,
		/// <summary>
		/// Highest value, 2; a member added after it without an explicit number would take 3.
		/// </summary>
		Element
	};
	/// <summary>
	/// Declared without an access modifier, so it is internal to the assembly. None is 0 and is
	/// therefore the value any field of this type holds before it is first assigned.
	/// </summary>
	enum SerializationStatus
	{
	  None,
	  Loading,
	  Saving,
	  /// <summary>
	  /// Last implicit member, value 3, after Loading 1 and Saving 2; the numbers depend only on
	  /// this order, so reordering the members changes them.
	  /// </summary>
	  Resetting
	}
	/// <summary>
	/// Declared without an access modifier, so it is internal. Its underlying type stays int
	/// because no base type is given, although every listed value fits the signed 16-bit range from
	/// -32768 to 32767. Each member has an explicit number, so declaration order carries no meaning
	/// and members can be moved without changing any value.
	/// </summary>
	enum SerializableProperties
	{
	  /// <summary>
	  /// Members are sorted by name, but their numbers follow no order. Alignment is 30668 and the
	  /// next member, AlignOrientation, is 22654, so never infer a member's number from its
	  /// position or from its neighbours.
	  /// </summary>
	  Alignment = 30668,
	  AlignOrientation = 22654,
	  AlignType = -14302,
	  AlignWithChartArea = -13803,
	  AllowAnchorMoving = -24397,
	  AllowMouseMoving = 31561,
	  AllowMoving = -1730,
	  AllowOutsidePlotArea = -4063,
	  AllowPathEditing = -10099,
	  AllowResizing = 4165,
	  AllowSelecting = 8432,
	  AllowTextEditing = 5533,
	  AnchorAlignment = -14719,
	  AnchorDataPointName = 31757,
	  AnchorOffsetX = 6243,
	  AnchorOffsetY = 6242,
	  AnchorX = -1614,
	  AnchorY = -1613,
	  Annotations = 5927,
	  AntiAliasing = -5351,
	  Area3DStyle = 31688,
	  Arrows = -12709,
	  ArrowSize = 21707,
	  ArrowStyle = -30433,
	  Auto = -18190,
	  AutoFitMinFontSize = -6255,
	  AutoFitText = 12898,
	  AutoScroll = 8283,
	  AxisLabel = -25710,
	  AxisType = -27346,
	  AxisX = 4584,
	  AxisX2 = 19896,
	  AxisXName = 14667,
	  AxisY = 4585,
	  AxisY2 = 19865,
	  BackColor = 10821,
	  BackGradientEndColor = 11810,
	  BackGradientType = -1488,
	  BackHatchStyle = 32523,
	  BackImage = -18821,
	  BackImageAlign = 3008,
	  BackImageMode = 9060,
	  BackImageTranspColor = 17734,
	  BorderColor = -9302,
	  BorderLineColor = -15368,
	  BorderLineStyle = -6034,
	  BorderLineWidth = 383,
	  BorderSkin = 12554,
	  BorderStyle = -11212,
	  BorderWidth = -21947,
	  BreakLineType = 870,
	  BuildNumber = 4006,
	  ButtonColor = 26980,
	  Buttons = 14606,
	  CalloutAnchorCap = -7614,
	  CalloutBackColor = 29631,
	  CalloutLineAnchorCap = 20372,
	  CalloutLineColor = 32634,
	  CalloutLineStyle = -23568,
	  CalloutLineWidth = -17151,
	  CalloutStyle = -12362,
	  CellColumns = 22748,
	  Cells = -15014,
	  CellSpan = 14143,
	  CellType = 20107,
	  Chart = -15757,
	  ChartArea = -28848,
	  ChartAreas = 30401,
	  ChartType = 28227,
	  ClipToChartArea = 12145,
	  Clustered = 32544,
	  CollapsibleSpaceThreshold = -5204,
	  Color = -4670,
	  ColumnType = -13537,
	  CommandID = 17633,
	  CommandName = 15003,
	  Commands = 24385,
	  CommandType = 30736,
	  ContextMenu = -28929,
	  Crossing = 12939,
	  CursorX = 6661,
	  CursorY = 6660,
	  CustomAttributes = 18073,
	  CustomItems = 12582,
	  CustomLabels = -19397,
	  Description = 27065,
	  Disabled = 28837,
	  Docking = 18484,
	  DockInsideChartArea = -6201,
	  DockOffset = -961,
	  DockToChartArea = 28132,
	  DrawInfinitive = 3424,
	  Empty = -6054,
	  EmptyPointStyle = 22601,
	  Enable3D = -15773,
	  Enabled = 23374,
	  EndCap = 12900,
	  EquallySizedAxesFont = 1545,
	  EquallySpacedItems = -12706,
	  FinancialMarkers = 15069,
	  FirstPointIndex = -29557,
	  FirstYIndex = -32178,
	  Font = 11358,
	  FontAngle = -6039,
	  FontColor = -10723,
	  ForeColor = -21704,
	  Format = 30962,
	  FrameBackColor = 18602,
	  FrameBackGradientEndColor = -9767,
	  FrameBackGradientType = -3145,
	  FrameBackHatchStyle = -23016,
	  FrameBackImage = -8848,
	  FrameBackImageAlign = 30303,
	  FrameBackImageMode = 6299,
	  FrameBackImageTranspColor = -3659,
	  FrameBorderColor = -1015,
	  FrameBorderStyle = -31229,
	  FrameBorderWidth = -24718,
      /// <summary>
      /// Enum conversions work through these numbers: casting 24474 to this type yields
      /// FreeDrawPlacement, and ToString then returns its name. Editing a number here changes which
      /// name any integer already held maps back to.
      /// </summary>
      FreeDrawPlacement = 24474,
	  From = 17531,
	  GridTick = 4152,
	  HeaderBackColor = -19734,
	  HeaderColor = 2141,
	  HeaderFont = 26077,
	  HeaderSeparator = 1125,
	  HeaderSeparatorColor = 25954,
	  HeaderText = -24357,
	  HeaderTextAlignment = 32222,
	  Height = 22534,
	  HideOverlapped = -17725,
	  Image = -24468,
	  ImageMode = -3309,
	  Images = -21251,
	  ImageSize = 30233,
	  ImageTranspColor = -9707,
	  Index = 12389,
	  InnerPlotPosition = 1799,
	  Interlaced = -13566,
	  InterlacedColor = 12625,
	  InterlacedRows = 10035,
	  InterlacedRowsColor = -30320,
	  Interval = -4502,
	  IntervalAutoMode = 9718,
	  IntervalOffset = -20877,
	  IntervalOffsetType = 27059,
	  IntervalType = 19354,
	  ItemColumnSeparator = 19521,
	  ItemColumnSeparatorColor = 12054,
	  ItemColumnSpacing = -13111,
	  Items = 29709,
	  Label = -339,
	  LabelBackColor = -19279,
	  LabelBorderColor = -2030,
	  LabelBorderStyle = 28312,
	  LabelBorderWidth = 13353,
	  LabelFormat = -24298,
	  LabelMark = -10392,
	  LabelsAutoFit = 21182,
	  LabelsAutoFitMaxFontSize = -9642,
	  LabelsAutoFitMinFontSize = -22680,
	  LabelsAutoFitStyle = -15401,
	  LabelStyle = -16600,
	  LabelToolTip = -4562,
	  Legend = -30864,
	  Legends = 29637,
	  LegendStyle = 4617,
	  LegendText = 16973,
	  LegendToolTip = -16309,
	  Light = -19995,
	  LineColor = -6776,
	  LineStyle = 31758,
	  LineWidth = -32097,
	  LogarithmBase = -8167,
	  Logarithmic = -4362,
	  MajorGrid = 29432,
	  MajorTickMark = 23960,
	  Margin = 24935,
	  Margins = -29450,
	  MarkColor = 63,
	  MarkerBorderColor = 17848,
	  MarkerBorderWidth = -7345,
	  MarkerColor = -16176,
	  MarkerImage = -7178,
	  MarkerImageTranspColor = -31005,
	  MarkerOverlapping = -13338,
	  MarkerSize = -202,
	  MarkerStep = -26519,
	  MarkerStyle = -2746,
	  MarkerType = 11059,
	  MarksNextToAxis = 10714,
	  MaxAutoSize = 10289,
	  Maximum = -4261,
	  MaximumWidth = -8797,
	  MaxMovingDistance = -13528,
	  MaxNumberOfBreaks = 28249,
	  Minimum = 32353,
	  MinimumWidth = -9235,
	  MinMovingDistance = 12090,
	  MinorGrid = 8444,
	  MinorTickMark = 20108,
	  MinSize = 30968,
	  MinSizeType = -27192,
	  MovingDirection = 17042,
	  Multiline = -7980,
	  Name = 21674,
	  OffsetLabels = -13835,
	  PageColor = 26365,
	  Palette = 18054,
	  PaletteCustomColors = -4213,
	  Parameters = -19373,
	  PathPoints = 26891,
	  Perspective = -28257,
	  Placement = -26242,
	  PointDepth = 22232,
	  PointGapDepth = -11604,
	  Points = -11322,
	  PointType = 9763,
	  PopupStyle = -15764,
	  Position = -15060,
	  PositionInside = 12508,
	  Reverse = 23955,
	  Reversed = 3697,
	  RightAngleAxes = 11911,
	  Row = 2005,
	  RowIndex = -16671,
	  ScaleBreakStyle = -6861,
	  ScrollBar = -27157,
	  SecondPointIndex = 3303,
	  SecondYIndex = 29994,
	  Selected = 25404,
	  SelectionColor = 6292,
	  SelectionEnd = 29442,
	  SelectionStart = 6593,
	  Separator = 26954,
	  SeparatorColor = 32705,
	  Series = -6742,
	  SeriesSymbolSize = -24131,
	  ShadowColor = 29428,
	  ShadowOffset = -9786,
	  Shortcut = -27323,
	  ShowEndLabels = -20426,
	  ShowInLegend = 24792,
	  ShowLabelAsValue = 26265,
	  Size = -23192,
	  SizeAlwaysRelative = -11863,
	  SizeType = 12616,
	  SkinStyle = 7391,
	  SmallScrollMinSize = 20924,
	  SmallScrollMinSizeType = -532,
	  SmallScrollSize = 11504,
	  SmallScrollSizeType = 18992,
	  SmartLabels = -25377,
	  SoftShadows = -12076,
	  Spacing = 7506,
	  StartCap = 16135,
	  StartFromZero = 5291,
	  StripLines = -16824,
	  StripWidth = -29341,
	  StripWidthType = -14157,
	  Style = 21308,
	  SubCommands = -9397,
	  SupportedElements = -3352,
	  SuppressExceptions = -20972,
	  TableStyle = -7936,
	  Text = -12192,
	  TextAntiAliasingQuality = -17249,
	  TextColor = 6871,
	  TextFont = 12443,
	  TextStyle = -2335,
	  TextWrapThreshold = 1949,
	  Title = -1905,
	  TitleAlignment = 19286,
	  TitleAngle = 16504,
	  TitleBackColor = -561,
	  TitleColor = 332,
	  TitleFont = -12312,
	  TitleFontColor = -22105,
	  TitleLineAlignment = 9496,
	  Titles = 2434,
	  TitleSeparator = 15572,
	  TitleSeparatorColor = -31925,
	  To = 29794,
	  Toggled = -8223,
	  ToggleGroupID = -9249,
	  ToggleStyle = -30826,
	  Toolbar = 11450,
	  ToolTip = -8514,
	  TruncatedLabels = 15704,
	  UI = 29629,
	  UnusedColor = -486,
	  UseLastSubCommand = 5233,
	  UserEnabled = -28281,
	  UserSelection = -1714,
	  ValueMembersY = 5006,
	  ValueMemberX = -7778,
	  View = -9552,
	  Visible = 28089,
	  WallWidth = -16441,
	  Width = 23757,
	  /// <summary>
	  /// X is -18945 and Y is -18946, one apart, yet like every member here each number is written
	  /// out by hand and not taken from the previous member. Changing one of them does not move the
	  /// other.
	  /// </summary>
	  X = -18945,
	  XAngle = 30056,
	  XAxisType = 1784,
	  XValue = -2014,
	  XValueIndexed = 18403,
	  XValueType = 21346,
	  Y = -18946,
	  YAngle = 13385,
	  YAxisName = 746,
	  YAxisType = -2183,
	  YValues = 26130,
	  YValuesPerPoint = -3059,
	  YValueType = -28093,
	  /// <summary>
	  /// A member appended after Zoomable without its own value would take Zoomable's value plus
	  /// one, which is 25321. Give each new member an explicit number and check it against the
	  /// existing ones before use.
	  /// </summary>
	  Zoomable = 25320,
	}
}
#pragma warning restore 1591
