using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace @Dundas.Charting.WinControl.ToolBox
{
	#region Cool Bar Separator class

	/// <summary>
	/// Cool Bar Separator class.
	/// </summary>
	[
	Description( "Cool Bar Separator class" ),
	]
	internal class CoolBarSeparator : CoolBarItem
	{
		#region Fields

		// The separator control behind the cool bar item
		[
		Description( "The separator control behind the cool bar item" ),
        ]
		private CoolBarSeparatorControl separator;

		#endregion // Fields

		#region CoolBarSeparator

		/// <summary>
		/// Constructor.
		/// </summary>
		[
		Description( "Constructor" ),
		]
		public CoolBarSeparator()
		{
			// The control is created once, and Control always returns this same instance.
			this.separator = new CoolBarSeparatorControl( this );
		}

		#endregion // CoolBarSeparator

		#region Methods

		/// <summary>
		/// The Control inside the cool bar item.
		/// </summary>
		[
		Category( "Data" ),
		Browsable( true ),
		Description( "The Control inside the cool bar item" ),
        ]
		public override Control Control
		{
			get
			{
				return this.separator;
			}
		}

		/// <summary>
		/// Recalculate the size of the contents.
		/// </summary>
		[
		Description( "Recalculate the size of the contents" ),
        ]
		public override Size RecalcSize()
		{
			return this.separator.RecalcSize();
		}

		/// <summary>
		/// Recalculate the layout of the contents.
		/// </summary>
		[
		Description( "Recalculate the layout of the contents" ),
        ]
		public override void RecalcLayout()
		{
			// An owned separator lets the owner lay out the whole bar. A standalone one sizes
			// itself to the fixed 5 by 16.
			if( this.Owner != null )
			{
				this.Owner.RecalcLayout();
			}
			else
			{
				this.ResizeContent( this.RecalcSize() );
			}
		}

		/// <summary>
		/// Resize the contents to a given size.
		/// </summary>
		[
		Description( "Resize the contents to a given size" ),
        ]
		public override void ResizeContent( Size size )
		{
			this.separator.Size = size;
		}

		#endregion // Methods
	}

	#endregion // Cool Bar Separator class

	#region Cool Bar Separator Control class
	/// <summary>
	/// Cool Bar Separator Control class.
	/// </summary>
	[
	Description( "Cool Bar Separator Control class" ),
	]
	internal class CoolBarSeparatorControl : Control
	{
		#region Fields

		// The width of a separator in pixels
		[
		Description( "The width of a separator in pixels" ),
		]
		private const int SeparatorWidth = 5;

		// The height of a separator in pixels
		[
		Description( "The height of a separator in pixels" ),
		]
		private const int SeparatorHeight = 16;

		// The height of a separator in pixels
		[
		Description( "The height of a separator in pixels" ),
		]
		private const int SeparatorVerticalBorders = 2;

		// The outer separator item for this control
		[
		Description( "The outer separator item for this control" ),
        ]
		private CoolBarSeparator separator;

		#endregion // Fields

		#region CoolBarSeparatorControl

		/// <summary>
		/// Constructor.
		/// </summary>
		[
		Description( "Constructor" ),
		]
		public CoolBarSeparatorControl( CoolBarSeparator separator )
		{
			this.separator = separator;

			// Repaint on resize so the line stays centred.
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			this.SetStyle( ControlStyles.Selectable, false );
			this.SetStyle( ControlStyles.DoubleBuffer, true );
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            

			this.TabStop = false;
		}
		#endregion // CoolBarSeparatorControl

		#region Properties
	
		/// <summary>
		/// The CoolBar owner.
		/// </summary>
		[
		Browsable( false ),
		ReadOnly( true ),
		Description( "The CoolBar owner" ),
        ]
		public CoolBar Owner
		{
			get
			{
				return this.Separator.Owner;
			}
		}
		
		/// <summary>
		/// The CoolBarSeparator item for the separator.
		/// </summary>
		[
		Browsable( false ),
		ReadOnly( true ),
		Description( "The CoolBarSeparator item for the separator" ),
        ]
		public CoolBarSeparator Separator
		{
			get
			{
				return this.separator;
			}
		}
	
		#endregion // Properties

		#region Methods
	
		/// <summary>
		/// Recalculate the size of the contents.
		/// </summary>
		[
		Description( "Recalculate the size of the contents" ),
        ]
		public Size RecalcSize()
		{
			return new Size( CoolBarSeparatorControl.SeparatorWidth, CoolBarSeparatorControl.SeparatorHeight );
		}

		#endregion // Methods

		#region Events
	
		/// <summary>
		/// Override the paint event.
		/// </summary>
		[
		Description( "Override the paint event" ),
		]
		protected override void OnPaint( PaintEventArgs e )
		{
			Rectangle rect = this.ClientRectangle;

            // A transparent BackColor skips the fill so the parent shows through. This relies on
            // SupportsTransparentBackColor.
            if (this.BackColor != Color.Transparent)
            {

                // Painting with a non-transparent BackColor requires the item to have an owner,
                // because Owner is read here without a null check.
                if (!this.separator.Owner.EnableGradient)
                {
                    using (Brush brush = new SolidBrush(this.BackColor))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    // The 90-degree brush runs top to bottom over the full client height, going
                    // from the 1.3 color to the 0.5 color.
                    using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, CoolBarSeparatorControl.SeparatorHeight, rect.Height), ColorBuilder.BuildColor(this.BackColor, 1.3), ColorBuilder.BuildColor(this.BackColor, 0.5), 90f))
                    {
                       

                        e.Graphics.FillRectangle(brush, rect);
                    }

                }
            }


			using( Pen pen = new Pen( ControlPaint.Dark( this.BackColor ) ) )
			{
				// This centres the line: a width of 5 gives x = 2.
				int x = rect.Left + rect.Width/2;
				// Bottom is exclusive, hence the extra -1. A height of 16 draws from y = 2 to y =
				// 13.
				e.Graphics.DrawLine( pen, x, this.ClientRectangle.Top + CoolBarSeparatorControl.SeparatorVerticalBorders, x, this.ClientRectangle.Bottom - CoolBarSeparatorControl.SeparatorVerticalBorders - 1 );
			}
		}

		#endregion // Events
	}

	#endregion // Cool Bar Separator Control class

	#region Cool Bar Dock class

	/// <summary>
	/// Cool Bar Dock class.
	/// </summary>
	[
	Description( "Cool Bar Dock class" ),
	]
	internal class CoolBarDock : Panel
	{
		#region Fields

		// The cool bar slot collection for this docking window
		[
		Description( "The cool bar slot collection for this docking window" ),
		]
		private CoolBarSlotCollection slots;

		// The desired size of this docking window
		[
		Description( "The desired size of this docking window" ),
		]
		private Size desiredSize;

		// A semaphore for the ResizeContent method
		[
		Description( "A semaphore for the ResizeContent method" ),
		]
		private bool inResizeContent;

		private int layoutSuspendCount = 0; 
		#endregion // Fields

		#region CoolBarDock

		/// <summary>
		/// Constructor.
		/// </summary>
		[
		Description( "Constructor" ),
		]
		public CoolBarDock()
		{
			this.desiredSize = new Size( base.Width, 0 );
			this.slots = new CoolBarSlotCollection( this );
			// The dock starts with no height until slots give it one.
			this.Height = 0;

			this.SetStyle( System.Windows.Forms.ControlStyles.ResizeRedraw, false );
			this.SetStyle( System.Windows.Forms.ControlStyles.Selectable, false );
			this.SetStyle( System.Windows.Forms.ControlStyles.DoubleBuffer, true );
			this.SetStyle( System.Windows.Forms.ControlStyles.UserPaint, true );
			this.SetStyle( System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true );

			this.TabStop = false;
		}

		#endregion // CoolBarDock

		#region Properties

		/// <summary>
		/// The desired Size for this docking window.
		/// </summary>
		[
		Browsable( false ),
		ReadOnly( true ),
		Description( "The desired Size for this docking window" ),
		]
		public Size DesiredSize
		{
			get
			{
				return this.desiredSize;
			}
			
			set
			{
				// Assigning an equal size does nothing. Any other value triggers RecalcLayout,
				// which recomputes desiredSize from the slots.
				if( value != this.desiredSize )
				{
					this.desiredSize = value;
					this.RecalcLayout();
				}
			}
		}
		
		/// <summary>
		/// The CoolBarSlotCollection for this docking window.
		/// </summary>
		[
		Category( "Data" ),
		Browsable( true ),
		Description( "The CoolBarSlotCollection for this docking window" ),
		]
		public CoolBarSlotCollection Slots
		{
			get
			{
				return this.slots;
			}
		}
		
		#endregion // Properties

		#region Methods

		/// <summary>
		/// Recalculates the size of the dock contents.
		/// </summary>
		[
		Description( "Recalculates the size of the dock contents" ),
		]
		public void RecalcSize()
		{
			int height = 0;

			foreach( CoolBarSlot slot in this.Slots )
			{
				// (re)calculate the size of the slot
				slot.RecalcSize();

				// Add up the heights of the slots
				height += slot.DesiredSize.Height;
			}

			// The width always follows the current control width, and only the height comes from
			// the slots. For example, slots of 26 and 24 pixels give a height of 50.
			this.desiredSize = new Size( base.Width, height );
		}

		/// <summary>
		/// Resizes and redraws the contents of the dock.
		/// </summary>
		[
		Description( "Resizes and redraws the contents of the dock" ),
		]
		public void RecalcLayout()
		{
			// While suspended, the size and slot positions go stale until the final
			// ResumeLayout(true).
			if (layoutSuspendCount == 0)
			{

                RecalcSize();

                this.ResizeContent(new Rectangle(this.Location, this.DesiredSize));
            }
		}


		/// <summary>
		/// Resizes the contents of the dock to the given size.
		/// </summary>
		[
		Description( "Resizes the contents of the dock to the given size" ),
		]
		public void ResizeContent( Rectangle bounds )
		{
			// Raise the flag while setting Bounds so that the resulting OnResize does not call
			// RecalcLayout again, which would reenter this method.
			this.inResizeContent = true;
			base.Bounds = bounds;
			this.inResizeContent = false;

            Point position = new Point(0, 0);

			foreach( CoolBarSlot slot in this.Slots )
			{
				// Slots are stacked top to bottom, each spanning the full client width at its
				// desired height.
				slot.ResizeContent( new Rectangle( position, new Size( this.ClientRectangle.Width, slot.DesiredSize.Height ) ) );
				// This advances by the slot's actual Height. The slots at 26 and 24 in the example
				// land at y = 0 and y = 26.
				position.Offset( 0, slot.Height );
			}
		}

		/// <summary>
		/// These hide the base members rather than override them. Calls made through a Control or
		/// Panel reference bypass the counter, so suspend and resume must go through a CoolBarDock
		/// reference.
		/// </summary>
		public new void SuspendLayout()
		{
            base.SuspendLayout();
			++this.layoutSuspendCount;
		}
		
		public new void ResumeLayout(bool performLayout)
		{
			base.ResumeLayout(performLayout);

			// The counter never drops below zero, so an unmatched ResumeLayout is tolerated.
			if (this.layoutSuspendCount > 0)
			{
				--this.layoutSuspendCount;
			}

			// Layout runs only when the outermost resume asks for it. A nested ResumeLayout(false)
			// followed by an outer ResumeLayout(true) still lays out once.
			if (this.layoutSuspendCount == 0)
			{
				if (performLayout)
				{
					this.RecalcLayout();
				}
			}
		}

		public new void ResumeLayout()
		{
			this.ResumeLayout(true);
		}

		#endregion // Methods

		#region OnResize

		/// <summary>
		/// Handles the resize event and lays out the contents.
		/// </summary>
		[
		Description( "Handles the resize event and lays out the contents" ),
		]
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );

			// Resizes caused by ResizeContent are skipped. Only outside size changes, such as a
			// docking parent, trigger a fresh layout.
			if( !this.inResizeContent )
			{
				this.RecalcLayout();
			}
		}

		#endregion // OnReSize
	}
	#endregion // Cool Bar Dock class

	#region Cool Bar Dock Dictionary class

	/// <summary>
	/// Cool Bar Dock Dictionary class.
	/// </summary>
	[
	Description( "Cool Bar Dock Dictionary class" ),
	]
	internal sealed class CoolBarDockDictionary : DictionaryBase
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		[
		Description( "Constructor" ),
		]
		public CoolBarDockDictionary()
		{
		}
		#endregion // Constructors

		#region Properties
		/// <summary>
		/// The CoolBarDock with the specified name
		/// </summary>
		[
		Description( "The CoolBarDock with the specified name" ),
		]
		public CoolBarDock this[ string name ]
		{
			get
			{
				// A missing name yields null rather than an exception.
				return Dictionary[ name ] as CoolBarDock;
			}
			set
			{
				Dictionary[ name ] = value;
			}
		}
		#endregion // Properties

		#region Methods
		/// <summary>
		/// Add a cool bar dock
		/// </summary>
		[
		Description( "Add a cool bar dock" ),
		]
		public void Add( string name, CoolBarDock coolBarDock )
		{
			// Add throws on a duplicate name, whereas the indexer setter replaces the existing
			// entry.
			Dictionary.Add( name, coolBarDock );
		}

		/// <summary>
		/// Remove a cool bar dock
		/// </summary>
		[
		Description( "Remove a cool bar dock" ),
		]
		public void Remove( string name )
		{
			Dictionary.Remove( name );
		}

		[
		Description( "Check for a cool bar dock" ),
		]
		public bool Contains( string name )
		{
			return Dictionary.Contains( name );
		}

		[
		Description( "Find first key for a cool bar dock" ),
		]
		public string FindFirst( CoolBarDock coolBarDock )
		{
			// The match is by reference. If several names share one dock, the key returned depends
			// on the dictionary's enumeration order, and null means it is not present.
			foreach( DictionaryEntry entry in Dictionary )
			{
				if( entry.Value == coolBarDock )
				{
					return entry.Key as string;
				}
			}

			return null;
		}
		#endregion // Methods
	}

	#endregion // Cool Bar Dock Dictionary class
}
