using System;
using System.ComponentModel;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// EventArgs class which is used for all scroll bar events.
	/// </summary>
	public class ScrollBarEventArgs : EventArgs
	{


        #region Constructor

        /// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="axis">Scrolled axis.</param>
		/// <param name="x">Mouse position X.</param>
		/// <param name="y">Mouse position Y.</param>
		/// <param name="buttonType">The event button type.</param>
		public ScrollBarEventArgs(
			Axis axis,
			int x, 
			int y,
			ScrollBarButtonType buttonType
			)
		{
			// Save properties
			this._axis = axis;
			// Coordinates are stored exactly as passed; per the property docs they are pixels
			// relative to the control.
			this._mousePositionX = x;
			this._mousePositionY = y;
			this._buttonType = buttonType;			
		}
		#endregion

		#region Chart Elements Properties

        /// <summary>
		/// Gets the axis of the event.
		/// </summary>
		[Description("Axis of the event.")]
		public Axis Axis
		{
			get
			{
				return this._axis;
			}
		}

		/// <summary>
		/// Gets the chart area of the event.
		/// </summary>
		[Description("Chart area of the event.")]
		public ChartArea ChartArea
		{
			get
			{
				// Not stored: read from the axis on every call, so it needs a non-null axis and
				// follows any change to the axis's parent area.
				return this._axis.ParentChartArea;
			}
		}

		/// <summary>
		/// Gets the scroll bar button type.
		/// </summary>
		[Description("Type of the scroll button clicked.")]
		public ScrollBarButtonType ButtonType
		{
			get
			{
				return _buttonType;
			}
		}
		#endregion

		#region All Events Additional Properties

		/// <summary>
		/// Determines if the event is handled and no default processing is required.
		/// </summary>
		[Description("Indicates that event is handled by user and no further processing is required.")]
		public bool Handled
		{
			// The only writable member; it starts false, and handlers set it to true to signal
			// that no default processing is needed.
			set
			{
				this._eventHandled = value;
			}
			get
			{
				return this._eventHandled;
			}
		}

        /// <summary>
		/// Mouse cursor position X in pixel relative to the control.
		/// </summary>
		[Description("Mouse cursor X position.")]
		public int MousePositionX
		{
			get
			{
				return this._mousePositionX;
			}
		}

		/// <summary>
		/// Mouse cursor position Y in pixel relative to the control.
		/// </summary>
		[Description("Mouse cursor Y position.")]
		public int MousePositionY
		{
			get
			{
				return this._mousePositionY;
			}
		}
		
		#endregion

		#region Private Members

		// Event Handled flag
		private bool _eventHandled;

		// Mouse related properties
		private int _mousePositionX;
		private int _mousePositionY;

		#endregion Private Members

        #region Private Data
        
		// Scrolled axis
        private Axis _axis;

		// Event's button type
		ScrollBarButtonType _buttonType;
		
        #endregion		
	}
	
}
