namespace Dundas.Charting.WinControl.ToolBox
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    #region Cool Bar Item class

    /// <summary>
    /// Cool Bar Item class
    /// </summary>
    [Description("Cool Bar Item class")]
    internal class CoolBarItem
    {
        #region Private fields

        [Description("The cool bar owner of the item")]
        private CoolBar						owner;			// cool bar owner for the item
        private object                       tag;           // object to associate with this item
        [Description("The tooltip text for this item")]
        private String						toolTipText = "";	// tool tip text

        #endregion

        #region Constructor and general members

        /// <summary>
        /// Constructor
        /// </summary>
        [Description("Constructor")]
        public CoolBarItem() 
        {
        }

        /// <summary>
        /// The Control for this cool bar item
        /// </summary>
        [Category("Data"),Browsable(true), 
        Description("The Control for this cool bar item")]
        public virtual System.Windows.Forms.Control Control
        {
            get
            {
                // Returning null means the base item has no control of its own. Subclasses
                // override this to supply the control that the bar hosts and gives a tooltip.
                return null;
            }
        }

        /// <summary>
        /// The tooltip text for this cool bar item
        /// </summary>
        [Category("Data"), Browsable(true), 
        Description("The tooltip text for this cool bar item")]
        public String ToolTipText
        {
            get
            {
                return toolTipText;
            }
            set
            {
                // The comparison stops an equal string from resetting the tooltip. When no owner
                // is set yet, only the field is stored and nothing is sent to a tooltip.
                if (value != toolTipText)
                {
                    toolTipText = value;
                    // The base Control property returns null, so on a plain CoolBarItem this call
                    // passes null as the control. Only subclasses that override Control give a
                    // real control here.
                    if (Owner != null)
                        Owner.ToolTipHandler.SetToolTip(Control, ToolTipText);
                }
            }
        }

        /// <summary>
        /// The CoolBar owner for this cool bar item
        /// </summary>
        [Browsable(false), ReadOnly(true), 
        Description("The CoolBar owner for this cool bar item")]
        public CoolBar Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }

        /// <summary>
        /// This holds any caller-defined object for the item. The item itself never reads it.
        /// </summary>
        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        /// <summary>
        /// Recalculate the size of the contents
        /// </summary>
        [Description("Recalculate the size of the contents")]
        public virtual System.Drawing.Size RecalcSize()
        {
            // default
            return new System.Drawing.Size(0, 0);
        }

        /// <summary>
        /// Recalculate the layout of the contents
        /// </summary>
        [Description("Recalculate the layout of the contents")]
        public virtual void RecalcLayout()
        {
            // default
        }

        /// <summary>
        /// Resize the contents to a given size
        /// </summary>
        [Description("Resize the contents to a given size")]
        public virtual void ResizeContent(Size size)
        {
            // default
        }

        #endregion
    }

    #endregion

    #region Cool Bar Combo Box class

    /// <summary>
    /// Cool Bar Combo Box class
    /// </summary>
    [Description("Cool Bar Combo Box class")]
    internal class CoolBarComboBox : CoolBarItem
    {
        #region Private fields

        [Description("The combo box behind the cool bar item")]
        private CoolBarComboBoxControl		comboBox;		// combo box inside

        #endregion

        #region Constructor and general methods

        /// <summary>
        /// Constructor
        /// </summary>
        [Description("Constructor")]
        public CoolBarComboBox(int comboWidth) : base()
        {
			// The inner control keeps a back reference to this item, and it reaches the bar only
			// through this item's Owner.
			comboBox = new CoolBarComboBoxControl(this, comboWidth);
		}

        /// <summary>
        /// The Control inside the cool bar item
        /// </summary>
        [Description("The Control inside the cool bar item"),
        Browsable(true), Category("Data")]
        public override System.Windows.Forms.Control Control
        {
            get
            {
                return comboBox;
            }
        }

        /// <summary>
        /// Recalculates the size of the combo box contents
        /// </summary>
        [Description("Recalculates the size of the combo box contents")]
        public override Size RecalcSize()
        {
            return comboBox.RecalcSize();
        }

        /// <summary>
        /// Recalculate the layout of the combo box contents
        /// </summary>
        [Description("Recalculate the layout of the combo box contents")]
        public override void RecalcLayout()
        {
            // With an owner, the whole bar is laid out again and is expected to size this item.
            // Without one, the combo box is sized directly to its fixed width and its initial
            // height.
            if (Owner != null)
				Owner.RecalcLayout();
			else
				ResizeContent(RecalcSize());
		}

        /// <summary>
        /// Resize the contents of the combo box to a given size
        /// </summary>
        [Description("Resize the contents of the combo box to a given size")]
        public override void ResizeContent(Size size)
        {
            // Setting the Size of a ComboBox that is not owner-drawn may leave its height at the
            // value the font allows, so only the width is certain to take effect.
            comboBox.Size = size;
		}
		#endregion

		#region SelectedIndexChanged event
	
		/// <summary>
		/// The SelectedIndexChanged EventHandler
		/// </summary>
		[Description("The SelectedIndexChanged event")]
		public event EventHandler SelectedIndexChanged;	

		/// <summary>
        /// Raises the SelectedIndexChanged event
        /// </summary>
        [Description("Raises the SelectedIndexChanged event")]
        public void RaiseSelectedIndexChangedEvent() 
		{
			// Create an empty event args instance
			EventArgs SelectedIndexChangedEventArgs = EventArgs.Empty;

			// Invoke the hanler with empty EventArgs
			OnSelectedIndexChanged(SelectedIndexChangedEventArgs);
		}

		/// <summary>
        /// Handles the SelectedIndexChanged event
        /// </summary>
        [Description("Handles the SelectedIndexChanged event")]
        protected virtual void OnSelectedIndexChanged(EventArgs e) 
		{
			// if user registered event handler then call it
			if(SelectedIndexChanged != null)
			{
				// The sender is the outer CoolBarComboBox item, not the inner ComboBox, so
				// handlers can cast it back to the toolbar item.
				SelectedIndexChanged(this, e);
			}
		}
		#endregion

		#region OnTextChanged event
	
		/// <summary>
        /// The TextChanged EventHandler
        /// </summary>
        [Description("The TextChanged event")]
        public event EventHandler TextChanged;	

		/// <summary>
        /// Raises the TextChanged event
        /// </summary>
        [Description("Raises the TextChanged event")]
        public void RaiseTextChangedEvent() 
		{
			// Create an empty event args instance
			EventArgs TextChangedEventArgs = EventArgs.Empty;

			// Invoke the hanler with empty EventArgs
			OnTextChanged(TextChangedEventArgs);
		}

		/// <summary>
        /// Handles the TextChanged event
        /// </summary>
        [Description("Handles the TextChanged event")]
        protected virtual void OnTextChanged(EventArgs e) 
		{
			// if user registered event handler then call it
			if(TextChanged != null)
			{
				// As with SelectedIndexChanged, the sender is the outer item.
				TextChanged(this, e);
			}
		}

		#endregion
	}

	/// <summary>
    /// Cool Bar Combo Box Control class
    /// </summary>
    [Description("Cool Bar Combo Box Control class")]
    internal class CoolBarComboBoxControl : System.Windows.Forms.ComboBox
    {
        #region Private fields

        [Description("The outer combo box item for this control")]
        private CoolBarComboBox	comboBox;		// outer combo box item
        [Description("The width of the combo box")]
        private int				comboWidth;		// width of the combo box
        [Description("The height of the combo box")]
        private int				comboHeight;	// height of the combo box
        /// <summary>
        /// Set this to true before adding items from data and back to false afterwards. Nothing
        /// resets it automatically, so if it is left true, both events are held back for good.
        /// </summary>
        [Description("The in-population semaphore.")]
        private bool			inPopulation;	// data binding adding items

        #endregion

        #region Constructor and general members

        /// <summary>
        /// Constructor
        /// </summary>
        [Description("Constructor")]
        public CoolBarComboBoxControl(CoolBarComboBox comboBox, int comboWidth) : base()
		{
			// store input values
			this.comboBox = comboBox;
			this.comboWidth = comboWidth;
			// Height is read once, right after the base ComboBox constructor runs, so the height
			// that RecalcSize reports never follows later font or style changes.
			comboHeight = Height;

			// prevents the Tab key from selecting this control
			SetStyle(ControlStyles.Selectable, false);
			// Clearing Selectable alone does not remove the control from tab order; TabStop must
			// also be false so that Tab skips the bar's combo box.
			TabStop = false;
		}

        /// <summary>
        /// The CoolBar owner of the combo box
        /// </summary>
        [Browsable(false), ReadOnly(true), 
        Description("The CoolBar owner of the combo box")]
        public CoolBar Owner
        {
            get
            {
                // This getter runs on each access and yields null until the outer item has been
                // given an owner.
                return ComboBox.Owner;
            }
        }

        /// <summary>
        /// The CoolBarComboBox item for the combo box
        /// </summary>
        [Browsable(false), ReadOnly(true), 
        Description("The CoolBarComboBox item for the combo box")]
        public CoolBarComboBox ComboBox
        {
            get
            {
                return comboBox;
            }
        }

        /// <summary>
        /// The in-population semaphore.
        /// </summary>
        [Browsable(false), ReadOnly(true), 
        Description("The in-population semaphore.")]
        public bool InPopulation
        {
            get
            {
                return inPopulation;
            }
            set
            {
                inPopulation = value;
            }
        }

        /// <summary>
        /// Recalculates the size of the combo box contents
        /// </summary>
        [Description("Recalculates the size of the combo box contents")]
        public Size RecalcSize()
        {
            // The width is the fixed value passed to the constructor. For example, new
            // CoolBarComboBox(120) with a default height of 21 gives 120 x 21.
            return new Size(comboWidth, comboHeight);
        }
        #endregion

        #region OnSelectedIndexChanged, OnTextChanged
		
        /// <summary>
        /// Handles the selected index changed event
        /// </summary>
        [Description("Handles the selected index changed event")]
        protected override void OnSelectedIndexChanged(EventArgs e) 
		{
			// if the index is changed manually, then raise the event
			if (!InPopulation)
			{ 
				// While InPopulation is true, the outer item raises nothing, so listeners see only
				// changes made after filling ends. The base ComboBox event below still fires
				// either way.
				ComboBox.RaiseSelectedIndexChangedEvent();
			}

			// The base handler runs after the outer item's event, so outer listeners are called
			// before any handlers attached directly to this ComboBox.
			base.OnSelectedIndexChanged(e);
		}

        /// <summary>
        /// Handles the text changed event
        /// </summary>
        [Description("Handles the text changed event")]
        protected override void OnTextChanged(EventArgs e) 
		{
			// if the text is changed manually, then raise the event
			if (!InPopulation)
			{ 
				// The same InPopulation rule applies here: text changes made while the list is
				// filled from data are not passed to the outer item's TextChanged listeners.
				ComboBox.RaiseTextChangedEvent();
			}

			base.OnTextChanged(e);
		}
		#endregion
	}
	#endregion
}
