/*
 * Holds the settings of one financial marker drawn between two data points of a series.
 * FinancialMarkersCollection keeps markers in the list that CollectionBase provides, and its
 * indexer and Add give typed access to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A financial marker drawn between two points of a series.
	/// </summary>
	public class FinancialMarker
	{
		#region Properties

		/// <summary>
		/// The DefaultValue attribute matches the initializer, so the property grid shows the
		/// marker type as unchanged until it is edited.
		/// </summary>
		[Category("Misc"), DefaultValue(FinancialMarkerType.FibonacciArcs), Description("Kind of marker.")]
		public FinancialMarkerType MarkerType { get; set; } = FinancialMarkerType.FibonacciArcs;

		/// <summary>
		/// Any int is stored here; nothing in this class checks it against the points of the
		/// series.
		/// </summary>
		[Category("Misc"), DefaultValue(0), Description("Index of the first data point.")]
		public int FirstPointIndex { get; set; }

		[Category("Misc"), DefaultValue(0), Description("Index of the second data point.")]
		public int SecondPointIndex { get; set; }

		[Category("Misc"), DefaultValue(0), Description("Index of the Y value of the first point.")]
		public int FirstYIndex { get; set; }

		[Category("Misc"), DefaultValue(0), Description("Index of the Y value of the second point.")]
		public int SecondYIndex { get; set; }

		[Category("Appearance"), Description("Line color.")]
		public Color LineColor { get; set; } = Color.Gray;

		[Category("Appearance"), Description("Text color.")]
		public Color TextColor { get; set; } = Color.Black;

		/// <summary>
		/// Each marker creates its own Font instance.
		/// </summary>
		[Category("Appearance"), Description("Text font.")]
		public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

		[Category("Appearance"), DefaultValue(1), Description("Line width.")]
		public int LineWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Line style.")]
		public ChartDashStyle LineStyle { get; set; } = ChartDashStyle.Solid;

		#endregion
	}

	/// <summary>
	/// Financial markers of a series.
	/// </summary>
	public class FinancialMarkersCollection : CollectionBase
	{
		public FinancialMarker this[int index]
		{
			// CollectionBase throws ArgumentOutOfRangeException for an index outside 0 to Count -
			// 1.
			get { return (FinancialMarker)this.List[index]; }
			set { this.List[index] = value; }
		}

		public int Add(FinancialMarker marker)
		{
			// Returns the position of the added marker, so the first Add returns 0.
			return this.List.Add(marker);
		}
	}
}
