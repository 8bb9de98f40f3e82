using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Position and size of a chart element in percents of the chart picture. While Auto is
	/// set, the layout places the element and these values are ignored.
	/// </summary>
	[Description("Position of the chart element in relative coordinates (percents).")]
	public class ElementPosition
	{
		#region Fields

		private float x = 0;
		private float y = 0;
		private float width = 0;
		private float height = 0;

		// Set when the position was given by the user
		internal bool _isSet = false;

		// Element that owns the position
		internal ChartElement chartElement = null;

		// Chart repainted when a position that belongs to no chart element (the toolbar's)
		// changes
		internal CommonElements chart = null;

		#endregion

		#region Constructors

		public ElementPosition()
		{
		}

		public ElementPosition(float x, float y, float width, float height)
		{
			this.SetValues(x, y, width, height);
		}

		#endregion

		#region Properties

		[DefaultValue(true), Description("Indicates that the element position is calculated automatically.")]
		public bool Auto
		{
			get { return !this._isSet; }
			set
			{
				this._isSet = !value;
				this.Invalidate();
			}
		}

		[DefaultValue(0.0F), Description("X position of the element in percents.")]
		public float X
		{
			get { return this.x; }
			set { this.SetValues(value, this.y, this.width, this.height); }
		}

		[DefaultValue(0.0F), Description("Y position of the element in percents.")]
		public float Y
		{
			get { return this.y; }
			set { this.SetValues(this.x, value, this.width, this.height); }
		}

		[DefaultValue(0.0F), Description("Width of the element in percents.")]
		public float Width
		{
			get { return this.width; }
			set { this.SetValues(this.x, this.y, value, this.height); }
		}

		[DefaultValue(0.0F), Description("Height of the element in percents.")]
		public float Height
		{
			get { return this.height; }
			set { this.SetValues(this.x, this.y, this.width, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the position and size; values outside 0 - 100 are refused.
		/// </summary>
		public void SetValues(float x, float y, float width, float height)
		{
			if(x < 0 || x > 100 || y < 0 || y > 100 || width < 0 || width > 100 || height < 0 || height > 100)
			{
				throw new ArgumentOutOfRangeException("position", "Element position and size must be in the 0 - 100 range.");
			}
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
			this._isSet = true;
			this.Invalidate();
		}

		/// <summary>
		/// Sets the position that the layout computed, keeping Auto on and without a repaint.
		/// </summary>
		internal void SetPositionNoAuto(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public RectangleF ToRectangleF()
		{
			return new RectangleF(this.x, this.y, this.width, this.height);
		}

		public float Right()
		{
			return this.x + this.width;
		}

		public float Bottom()
		{
			return this.y + this.height;
		}

		private void Invalidate()
		{
			if(this.chartElement != null)
			{
				this.chartElement.Invalidate();
			}
			else if(this.chart != null)
			{
				this.chart.Invalidate();
			}
		}

		public override string ToString()
		{
			if(this.Auto)
			{
				return "Auto";
			}
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}, {1}, {2}, {3}", this.x, this.y, this.width, this.height);
		}

		#endregion
	}
}
