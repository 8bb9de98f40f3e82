/*
 * Adds palette, custom palette colors, financial markers and smart label settings to the Series
 * class, along with a check of its Y value type. The palette starts as None and the custom colors
 * as an empty array. Each series creates its own financial markers collection once, and the
 * property has no setter, so the collection is edited in place; the smart labels object can be
 * replaced as a whole.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of a series that the chart saves and loads besides those that it draws.
	/// </summary>
	public partial class Series
	{
		#region Fields

		private FinancialMarkersCollection financialMarkers = new FinancialMarkersCollection();
		private SmartLabelsStyle smartLabels = new SmartLabelsStyle();

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(ChartColorPalette.None), Description("Palette that colors the points of the series.")]
		public ChartColorPalette Palette { get; set; } = ChartColorPalette.None;

		[Category("Appearance"), Description("Colors of the series' custom palette.")]
		public Color[] PaletteCustomColors { get; set; } = new Color[0];

		[Category("Misc"), Description("Financial markers of the series."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FinancialMarkersCollection FinancialMarkers
		{
			get { return this.financialMarkers; }
		}

		[Category("Labels"), Description("How the point labels are moved so that they do not overlap.")]
		public SmartLabelsStyle SmartLabels
		{
			get { return this.smartLabels; }
			set { this.smartLabels = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// True when the Y values are dates or times.
		/// </summary>
		internal bool IsYValueDateTime()
		{
			// Only the three date and time kinds count, so Auto, the default, gives false even
			// when the values are dates.
			return this.yValueType == ChartValueTypes.DateTime || this.yValueType == ChartValueTypes.Date || this.yValueType == ChartValueTypes.Time;
		}

		#endregion
	}
}
