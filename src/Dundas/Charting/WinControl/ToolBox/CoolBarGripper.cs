namespace Dundas.Charting.WinControl.ToolBox 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// Represents the base layout piece for a gripper. 
	/// </summary>
    internal class CoolBarGripper : Control
	{
		#region internal fields
		/// <summary>
		/// The width of a gripper in pixels
		/// </summary>
        [Description("The width of a gripper in pixels")]
        private const int GripperWidth = 7;

        /// <summary>
		/// The height of a gripper in pixels
		/// </summary>
        [Description("The height of a gripper in pixels")]
        private const int GripperHeight = 16;

        /// <summary>
		/// The cool bar owner of this control
		/// </summary>
        [Description("The cool bar owner of this control")]
        private CoolBar owner;

		/// <summary>
		/// The current gripper state
		/// </summary>
        [Description("The current gripper state")]
        private GripperState gripperState;

        /// <summary>
		/// The size of the delta position for dragging
		/// </summary>
        [Description("The size of the delta position for dragging")]
        private Size dragPositionDelta;

		/// <summary>
		/// Semaphore for the move logic
		/// </summary>
        [Description("Semaphore for the move logic")]
        private bool inMove = false;
		/// <summary>
		/// The mouse last position on moving the owner from one slot to another
		/// </summary>
        [Description("The mouse last position on moving the owner from one slot to another")]
        private Point mouseLastOnMove = new Point(0, 0);
		#endregion

		#region public properties
		/// <summary>
		/// The gripper state enumeration
		/// </summary>
		[
        Flags, 
        Description("The gripper state enumeration.")
		]
        public enum GripperState
		{
			/// <summary>
			/// The down state of the gripper
			/// </summary>
            Down = 1,
		}

		/// <summary>
		/// The down state of the gripper
		/// </summary>
		[
		ReadOnly(true),
		Browsable(false),
        Description("The down state of the gripper.")
		]
		public bool Down
		{
			get 
			{
				return (gripperState & GripperState.Down) == GripperState.Down;
			}
			set 
			{
				// The flag bit is only touched when the requested value differs from the current
				// one.
				if (value && !this.Down)
				{
					gripperState |= GripperState.Down;
				} 
				else if (!value && this.Down) 
				{
					gripperState &= ~GripperState.Down;
				}
			}
		}

		/// <summary>
		/// The CoolBar owner of the gripper
		/// </summary>
		[
		ReadOnly(true),
		Browsable(false),
        Description("The CoolBar owner of the gripper.")
		]
		public CoolBar Owner
		{
			get 
			{
				return owner;
			}
			set 
			{
				if (value != owner) 
				{
					owner = value;
				}
			}
		}
		#endregion

		#region public constructors
		/// <summary>
		/// Constructor
		/// </summary>
        [Description("Constructor.")]
        public CoolBarGripper(CoolBar owner)
		{
			// Double buffering with all painting in WM_PAINT avoids flicker while dragging,
			// ResizeRedraw repaints the tiled texture on resize, and the gripper never takes focus
			// or a tab stop.
			this.owner = owner;
			this.SetStyle( ControlStyles.ResizeRedraw, true);
			this.SetStyle( ControlStyles.Selectable, false);
			this.SetStyle( ControlStyles.DoubleBuffer, true);
			this.SetStyle( ControlStyles.UserPaint, true);
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true);
			this.Cursor = Cursors.SizeAll;
			this.TabStop = false;
		}
		#endregion

		#region internal methods and event handlers
		/// <summary>
		/// Recalculate the size of the contents
		/// </summary>
        [Description("Recalculate the size of the contents")]
        public Size RecalcSize()
		{
            // The size is fixed at 7x16 pixels and does not depend on content.
            return new Size( GripperWidth, GripperHeight );
		}

        /// <summary>
		/// Recalculates the layout of either the gripper or its owner.
		/// </summary>
        [Description("Recalculates the layout of either the gripper or its owner.")]
        public void RecalcLayout()
		{
			// When owned, the owning bar lays out the whole bar including this gripper; only a
			// free gripper sizes itself.
			if ( this.Owner != null )
				this.Owner.RecalcLayout();
			else
				ResizeContent( this.RecalcSize() );
		}

        /// <summary>
		/// Resize the gripper to the given size.
		/// </summary>
		/// <param name="size">
		/// The new size of the control.
		/// </param>
        [Description("Resize the gripper to the given size.")]
        public void ResizeContent(Size size)
		{
			this.Size = size;
		}

		/// <summary>
		/// Handles the mouse move event for this control.
		/// </summary>
		/// <param name="e">
		/// The arguments for the mouse event.
		/// </param>
        [Description("Handles the mouse move event for this control.")]
        protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// The inMove flag stops re-entry while slot changes and layout raise further mouse
			// moves during this handler.
			if (this.Down && !inMove) 
			{
				inMove = true;
				// Bar offset = mouse in slot coordinates minus the grab offset; grabbing at (5,8)
				// with the mouse at (120,10) gives (115,8), and Y is then forced to 0 so the bar
				// only slides sideways in its slot.
				Point descOrigin = this.Owner.Owner.PointToClient(MousePosition);
				descOrigin -= dragPositionDelta;

				Owner.DesiredLocation = new Point(descOrigin.X, 0);
                   

				// After a slot change the mouse must move more than 2 pixels from that point
				// before another change is tried, which keeps the bar from hopping between rows.
				if (MousePosition.X < mouseLastOnMove.X - 2 ||
					MousePosition.X > mouseLastOnMove.X + 2 ||
					MousePosition.Y < mouseLastOnMove.Y - 2 || 
					MousePosition.Y > mouseLastOnMove.Y + 2) 
				{
					mouseLastOnMove = new Point(0, 0);

                    descOrigin = this.Owner.Owner.PointToClient( MousePosition );
					if (descOrigin.Y < this.Owner.Owner.ClientRectangle.Top)
					{
						mouseLastOnMove = MousePosition;
						// if it is not the last one in the containing slot, move to a new slot above
						if (this.Owner.Owner.Bars.Count > 1)
						{
							// While the slot still holds other bars, a new slot is inserted at the
							// current index, which puts it above the current one.
							int ind = this.Owner.Owner.Owner.Slots.IndexOf( this.Owner.Owner );
							CoolBarSlot targetSlot = new CoolBarSlot();
							
							this.Owner.Owner.Owner.Slots.Insert( ind, targetSlot );
							
							// The bar is removed from its old slot before it is added to the new
							// one, so it is never listed in two slots.
							this.Owner.Owner.Bars.Remove( this.Owner );
							targetSlot.Bars.Add( this.Owner );
							this.Owner.Owner.MoveBarToEndOfDrawingOrder( Owner );
							this.Owner.BringToFront();
						} 
						else // otherwise if it is not the first slot, move into it
						{
							// A lone bar joins the slot above and its own slot is removed, which
							// would otherwise be left empty; in the first slot nothing moves.
							int ind = this.Owner.Owner.Owner.Slots.IndexOf( this.Owner.Owner );
							if (ind > 0) 
							{
								CoolBarSlot targetSlot = this.Owner.Owner.Owner.Slots[ind - 1];
								this.Owner.Owner.Owner.Slots.Remove(this.Owner.Owner);
								this.Owner.Owner.Bars.Remove(this.Owner);
								targetSlot.Bars.Add(this.Owner);
								this.Owner.Owner.MoveBarToEndOfDrawingOrder( Owner );
								this.Owner.BringToFront();
							}
						}
                        
						this.RecalcLayout();
					}
						// corresponds to : "descOrigin.Y > Owner.ClientRectangle.Bottom"
					else if (descOrigin.Y > this.Owner.Owner.ClientRectangle.Bottom)
					{
						mouseLastOnMove = MousePosition;
						// if it is not the last one in the containing slot, move to a new slot bellow
						if (this.Owner.Owner.Bars.Count > 1)
						{
							int ind = this.Owner.Owner.Owner.Slots.IndexOf( this.Owner.Owner );
							CoolBarSlot targetSlot = new CoolBarSlot();
							
							// Inserting at ind + 1 puts the new slot directly below the current
							// one.
							this.Owner.Owner.Owner.Slots.Insert( ind + 1, targetSlot );
							
							this.Owner.Owner.Bars.Remove( this.Owner );
							targetSlot.Bars.Add( this.Owner );
							this.Owner.Owner.MoveBarToEndOfDrawingOrder( Owner );
							this.Owner.BringToFront();
						} 
						else // otherwise if it is not the last slot, move into it
						{
							int ind = this.Owner.Owner.Owner.Slots.IndexOf( this.Owner.Owner );
							// A lone bar in the last slot has nowhere lower to go and stays put.
							if (ind < (this.Owner.Owner.Owner.Slots.Count - 1)) 
							{
								CoolBarSlot targetSlot = this.Owner.Owner.Owner.Slots[ind + 1];
								this.Owner.Owner.Owner.Slots.Remove(this.Owner.Owner);
								this.Owner.Owner.Bars.Remove(this.Owner);
								targetSlot.Bars.Add(this.Owner);
								this.Owner.Owner.MoveBarToEndOfDrawingOrder( Owner );
								this.Owner.BringToFront();
							}
						}
						this.RecalcLayout();
					}
				}
				inMove = false;
			}
		}

        /// <summary>
		/// Handles the mouse down event for this control.
		/// </summary>
		/// <param name="e">
		/// The arguments for the mouse event.
		/// </param>
        [Description("Handles the mouse down event for this control.")]
        protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			// Only the left button starts or ends a drag.
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			this.Down = true;
			// The grab offset is the mouse position inside the bar, kept so the bar does not jump
			// under the cursor while dragging.
			dragPositionDelta = (Size) this.Owner.PointToClient(MousePosition);

            //
            // before begin to drag the parent component, move it as the last one in the 
            // cool bar order, so it will appear "on top" of the other ones
            //
            Owner.Owner.MoveBarToEndOfDrawingOrder( Owner );
            Owner.BringToFront();
		}

        /// <summary>
		/// Handles the mouse up event for this control
		/// </summary>
		/// <param name="e">
		/// The arguments for the mouse event.
		/// </param>
        [Description("Handles the mouse up event for this control")]
        protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			this.Down = false;
			// On release the desired location snaps to where the bar actually is, so later layouts
			// keep it there.
			Owner.DesiredLocation = Owner.Location;
		}

		/// <summary>
		/// Handles the paint event and paints the control.
		/// </summary>
		/// <param name="e">
		/// The paint event parameters.
        /// </param>
        [Description("Handles the paint event and paints the control.")]
        protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = ClientRectangle;
            if ( !this.Owner.EnableGradient )
            {
                using ( Brush brushBack = new SolidBrush( this.BackColor ) ) 
                {
                    e.Graphics.FillRectangle(brushBack, rect);
                }
            }
            else
            {
                // The 90-degree angle runs the gradient from top to bottom, with factor 1.3 of the
                // back colour at the top and 0.5 at the bottom.
                using (Brush brushBackground = new LinearGradientBrush(new Rectangle(0, 0, GripperHeight, rect.Height), ColorBuilder.BuildColor(BackColor, 1.3), ColorBuilder.BuildColor(BackColor, 0.5), 90f))
                {
                    e.Graphics.FillRectangle(brushBackground, rect);
                }
            }

            Rectangle descGrabRect;

            descGrabRect = ClientRectangle;
            // The grip texture keeps a 2-pixel margin inside the client area.
            descGrabRect.Inflate(-2, -2);

			
			// Each 2x4 tile holds a dark 2x2 block above a light row, with the rest left
			// transparent; tiling it fills the inset area with the grip pattern.
			using (Bitmap bmpGripper = new Bitmap(2, 4, e.Graphics))
			{
				using (Graphics gGripper = Graphics.FromImage(bmpGripper))
				{
					gGripper.Clear(Color.Transparent);
					using (Brush darkBrush = new SolidBrush( ControlPaint.Dark(this.BackColor) ) )
					{
						gGripper.FillRectangle(darkBrush, 0, 0, 2, 2);
					}
					using (Pen lightPen =  new Pen(ControlPaint.Light(this.BackColor)))
					{
						gGripper.DrawLine(lightPen, 0, 2, 2, 2);
						gGripper.DrawLine(lightPen, 2, 0, 2, 2);
					}
				}
				using (TextureBrush tbrGripper = new TextureBrush(bmpGripper,
					WrapMode.Tile))
				{
					e.Graphics.FillRectangle(tbrGripper, descGrabRect);
				}
			}
		}
		#endregion
	}
}
