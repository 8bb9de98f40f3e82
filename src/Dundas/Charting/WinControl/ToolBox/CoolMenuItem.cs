#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Dundas.Charting.WinControl.ToolBox
{
	/// <summary>
	/// Cool Menu Item class.
	/// </summary>
	[Description("Cool Menu Item class.")]
	internal class CoolMenuItem : MenuItem
	{
		#region Sub-Class(s)

		/// <summary>
		/// Item Property enumeration.
		/// </summary>
		[Description("Item Property enumeration.")]
		public enum ItemProperty
		{
			/// <summary>
			/// Image ID property.
			/// </summary>
			[Description("Image ID property.")]
			ImageID,

			/// <summary>
			/// Tooltip Text property.
			/// </summary>
			[Description("Tooltip Text property.")]
			ToolTipText,

			/// <summary>
			/// State properties (show text/image).
			/// </summary>
			[Description("State properties (show text/image).")]
			State
		}

		/// <summary>
		/// The delegate for the property changed event.
		/// </summary>
		[Description("The delegate for the property changed event.")]
		public delegate void ItemPropertyChangedEventHandler(object sender, ItemPropertyChangedEventArgs e);

		/// <summary>
		/// Property Changed Event Args class.
		/// </summary>
		[Description("Property Changed Event Args class.")]
		public class ItemPropertyChangedEventArgs : EventArgs 
		{
			/// <summary>
			/// The property that changed.
			/// </summary>
			[Description("The property that changed.")]
			private ItemProperty property;
				
			/// <summary>
			/// Constructor.
			/// </summary>
			[Description("Constructor.")]
			public ItemPropertyChangedEventArgs(ItemProperty property) 
			{
				this.property = property;
			}

			/// <summary>
			/// The ItemProperty that changed.
			/// </summary>
			[Description("The ItemProperty that changed.")]
			public ItemProperty Property 
			{
				get { return property; }
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The show text flag of the menu item.
		/// </summary>
		[Description("The show text flag of the menu item.")]
		public bool ShowText 
		{
			get
			{
				return this.showText;
			}
			set
			{
				// A notification is raised only when the value actually changes, so assigning the
				// current value again is silent.
				if( value != this.showText )
				{
					this.showText = value;
					// ShowText and ShowImage both report as State, so a listener cannot tell which
					// one changed and has to read both.
					RaiseItemPropertyChangedEvent(ItemProperty.State);
				}
			}
		}

		/// <summary>
		/// The show image flag of the menu item.
		/// </summary>
		[Description("The show image flag of the menu item.")]
		public bool ShowImage 
		{
			get
			{
				return this.showImage;
			}
			set
			{
				if( value != this.showImage )
				{
					this.showImage = value;
					RaiseItemPropertyChangedEvent(ItemProperty.State);
				}
			}
		}
		
		/// <summary>
		/// The image ID for the menu item.
		/// </summary>
		[Description("The image ID for the menu item.")]
		public int ImageID
		{
			get
			{
				return this.imageID;
			}
			set
			{
				// -1, the field's default, is the value drawing treats as no image.
				if( value != this.imageID )
				{
					this.imageID = value;
					RaiseItemPropertyChangedEvent(ItemProperty.ImageID);
				}
			}
		}
		
		/// <summary>
		/// The tooltip text for the menu item.
		/// </summary>
		[Description("The tooltip text for the menu item.")]
		public string ToolTipText
		{
			get
			{
				return this.toolTipText;
			}
			set
			{
				// The != here compares string values, so an equal string in a new instance raises
				// nothing, while null differs from the empty default and does raise.
				if( value != this.toolTipText )
				{
					this.toolTipText = value;
					RaiseItemPropertyChangedEvent(ItemProperty.ToolTipText);
				}
			}
		}
		
		#endregion

		#region Attributes

		/// <summary>
		/// The image ID for the cool menu item.
		/// </summary>
		[Description("The image ID for the cool menu item.")]
		private int imageID = -1;

		/// <summary>
		/// The tooltip text for this item.
		/// </summary>
		[Description("The tooltip text for this item.")]
		private string toolTipText = "";

		/// <summary>
		/// The show text flag.
		/// </summary>
		[Description("The show text flag.")]
		private bool showText = true;

		/// <summary>
		/// The show image flag.
		/// </summary>
		[Description("The show image flag.")]
		private bool showImage = true;

		/// <summary>
		/// The property changed event.
		/// </summary>
		[Description("The property changed event.")]
		public event ItemPropertyChangedEventHandler ItemPropertyChanged = null;

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Every constructor chains to the matching base constructor and adds only its extra
		/// settings. None raises ItemPropertyChanged, because imageID is written to the field
		/// rather than through the property.
		/// </summary>
		[Description("Constructor.")]
		public CoolMenuItem(
			) : base()
		{
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text
			) : base(text)
		{
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID
			) : base(text)
		{
			// Writing the field bypasses the ImageID setter, and no handler can be attached to a
			// new instance yet anyway.
			this.imageID = imageID;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			bool enabled
			) : base(text)
		{
			// Enabled and Shortcut are base MenuItem properties and are not part of the change
			// notification.
			this.Enabled = enabled;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			bool enabled
			) : base(text)
		{
			this.imageID = imageID;
			this.Enabled = enabled;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			Shortcut shortcut
			) : base(text)
		{
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			Shortcut shortcut
			) : base(text)
		{
			this.imageID = imageID;
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			bool enabled,
			Shortcut shortcut
			) : base(text)
		{
			this.Enabled = enabled;
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			bool enabled,
			Shortcut shortcut
			) : base(text)
		{
			this.imageID = imageID;
			this.Enabled = enabled;
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			EventHandler onClick
			) : base(text, onClick)
		{
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.imageID = imageID;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			bool enabled,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.Enabled = enabled;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			bool enabled,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.imageID = imageID;
			this.Enabled = enabled;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			Shortcut shortcut,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			Shortcut shortcut,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.imageID = imageID;
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			bool enabled,
			Shortcut shortcut,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.Enabled = enabled;
			this.Shortcut = shortcut;
		}

		[Description("Constructor.")]
		public CoolMenuItem(
			string text,
			int imageID,
			bool enabled,
			Shortcut shortcut,
			EventHandler onClick
			) : base(text, onClick)
		{
			this.imageID = imageID;
			this.Enabled = enabled;
			this.Shortcut = shortcut;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Raise the property changed event.
		/// </summary>
		[Description("Raise the property changed event.")]
		public void RaiseItemPropertyChangedEvent(ItemProperty property)
		{
			// This is public so an owner can force a notification even when no value changed. The
			// args carry only which property changed, never the old or new value.
			ItemPropertyChangedEventArgs e = new ItemPropertyChangedEventArgs(property);
			OnItemPropertyChanged(e);
		}

		/// <summary>
		/// Handle the property changed event.
		/// </summary>
		[Description("Handle the property changed event.")]
		protected virtual void OnItemPropertyChanged(
			ItemPropertyChangedEventArgs e
			)
		{
			// With no subscribers the call does nothing. An override must call the base to keep
			// listeners notified.
			if (null != ItemPropertyChanged)
				ItemPropertyChanged(this, e);
		}

		#endregion
	}
}
