namespace Dundas.Charting.WinControl.ToolBox
{
	using System.Drawing;
	using System.Windows.Forms;


	#region ColorBuilder class

	/// <summary>
	/// Color Builder class.
	/// </summary>
	internal class ColorBuilder
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		private ColorBuilder()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds a color from the source color and a multiplier.
		/// </summary>
		public static Color BuildColor(Color color, double multiplier)
		{
			// Each channel is scaled and truncated, and only the upper bound is clamped, so a
			// multiplier of 1.5 turns R=200 into 255 and R=100 into 150; alpha is dropped and the
			// result is always opaque.
			int r = (int)(color.R * multiplier);
			if (r > 255)
				r = 255;

			int g = (int)(color.G * multiplier);
			if (g > 255)
				g = 255;

			int b = (int)(color.B * multiplier);
			if (b > 255)
				b = 255;

			return Color.FromArgb(r, g, b);
		}

		/// <summary>
		/// Blends two colors with the given blend ratio.
		/// </summary>
		public static Color BlendColors(Color color1, Color color2, double blend)
		{
			// The blend is a weighted mix where blend=1 gives color1 and 0 gives color2; for
			// example, 0.25 on R=200 and R=40 gives 50+30=80, and alpha is dropped.
			int r = (int)(color1.R * blend + color2.R * (1 - blend));
			int g = (int)(color1.G * blend + color2.G * (1 - blend));
			int b = (int)(color1.B * blend + color2.B * (1 - blend));

			return Color.FromArgb(r, g, b);
		}

		#endregion
	}

	#endregion
}
