namespace Dundas.Charting.WinControl.ToolBox
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Microsoft.Win32;

	/// <summary>
	/// Cool Menu Organizer class
	/// </summary>
	[System.ComponentModel.DefaultEvent("OrganizerPropertyChanged")]
	internal class CoolMenuOrganizer : System.ComponentModel.Component
	{
		#region OrganizerPropertyChangedEventArgs class

		/// <summary>
		/// OrganizerPropertyChanged event args
		/// </summary>
		public class OrganizerPropertyChangedEventArgs : EventArgs
		{
			#region Private Members

			/// <summary>
			/// The property that changed
			/// </summary>
			private OrganizerProperty property;

			#endregion

			#region Constructor

			/// <summary>
			/// Constructor
			/// </summary>
			public OrganizerPropertyChangedEventArgs(OrganizerProperty property)
			{
				this.property = property;
			}

			#endregion

			#region Properties

			/// <summary>
			/// The OrganizerProperty that changed
			/// </summary>
			public OrganizerProperty Property
			{
				get	{ return property; }
			}

			#endregion
		}

		#endregion

		#region Enums and Delegates

		/// <summary>
		/// The delegate for the property changed event
		/// </summary>
		public delegate void OrganizerPropertyChangedEventHandler(Object sender, OrganizerPropertyChangedEventArgs e);

		/// <summary>
		/// Organizer Property enumeration
		/// </summary>
		public enum OrganizerProperty
		{
			ImageList,
			Colors,
			DisplayingImageFlag,
			DisplayingTextFlag
		}

		#endregion

		#region Private Members

		/// <summary>
		/// The image list for the menu organizer
		/// </summary>
		[System.ComponentModel.Description("The image list for the menu organizer")]
		private ImageList imageList;

		/// <summary>
		/// The background color
		/// </summary>
		[System.ComponentModel.Description("The background color")]
		private Color backgroundColor;

		/// <summary>
		/// The text color
		/// </summary>
		[System.ComponentModel.Description("The text color")]
		private Color textColor;

		/// <summary>
		/// The focus color
		/// </summary>
		[System.ComponentModel.Description("The focus color")]
		private Color focusColor;

		/// <summary>
		/// The separator color
		/// </summary>
		[System.ComponentModel.Description("The separator color")]
		private Color separatorColor;

		/// <summary>
		/// The displaying image flag
		/// </summary>
		[System.ComponentModel.Description("The displaying image flag")]
		private bool displayingImage;

		/// <summary>
		/// The displaying text flag
		/// </summary>
		[System.ComponentModel.Description("The displaying text flag")]
		private bool displayingText;

		/// <summary>
		/// List of all attached Menu objects
		/// </summary>
		[System.ComponentModel.Description("List of all attached Menu objects")]
		private ArrayList menuList;

		/// <summary>
		/// Hash table that associates MenuItem objects with NenuItemInfo objects
		/// </summary>
		[System.ComponentModel.Description("Hash table that associates MenuItem objects with NenuItemInfo objects")]
		private Hashtable itemInfoHashtable;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public CoolMenuOrganizer()
		{
			// Both collections must exist before any AttachMenu call, and the colours are read
			// from the theme before the colour change handler is hooked up.
			menuList = new ArrayList();
			itemInfoHashtable = new Hashtable();
			displayingText = true;
			displayingImage = true;
			ReflectSystemColors();
			// SystemEvents holds a reference to this handler, so the organizer stays reachable for
			// as long as the subscription is in place.
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(this.UserPreferenceChangedHandler);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The ImageList used to associate images with menu items
		/// </summary>
		[System.ComponentModel.Description("The ImageList used to associate images with menu items")]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("Appearance")]
		public ImageList ImageList
		{
			get { return imageList; }
			// Every assignment raises the change event, even when the new value is the same as the
			// current one.
			set { imageList = value; RaiseOrganizerPropertyChangedEvent(OrganizerProperty.ImageList); }
		}

		/// <summary>
		/// The background Color of main menu items in their normal state
		/// </summary>
		[System.ComponentModel.Description("The background Color of main menu items in their normal state")]
		[System.ComponentModel.Category("Appearance")]
		public Color MainMenuBackgroundColor
		{
			get {return backgroundColor;	}
		}

		/// <summary>
		/// The background Color of menu items in their normal state
		/// </summary>
		[System.ComponentModel.Description("The background Color of menu items in their normal state")]
		[System.ComponentModel.Category("Appearance")]
		public Color MenuItemBackgroundColor
		{
			// Lightening twice gives the pale body of dropdown items, while the image pad keeps
			// the plain background colour.
			get {return ControlPaint.LightLight(ControlPaint.LightLight(backgroundColor));	}
		}

		/// <summary>
		/// The background Color of menu item images in their normal state
		/// </summary>
		[System.ComponentModel.Description("The background Color of menu item images in their normal state")]
		[System.ComponentModel.Category("Appearance")]
		public Color ImageBackgroundColor
		{
			get {return backgroundColor;}
		}

		/// <summary>
		/// The background Color of menu items in their selected state
		/// </summary>
		[System.ComponentModel.Description("The background Color of menu items in their selected state")]
		[System.ComponentModel.Category("Appearance")]
		public Color SelectedBackgroundColor
		{
			// The selected fill is the focus colour lightened twice, so the outline drawn in
			// SelectedFocusColor stands out against it.
			get {return ControlPaint.LightLight(ControlPaint.LightLight(focusColor));	}
		}

		/// <summary>
		/// The background Color of main menu items in their popup state
		/// </summary>
		[System.ComponentModel.Description("The background Color of main menu items in their popup state")]
		[System.ComponentModel.Category("Appearance")]
		public Color PopupBackgroundColor
		{
			get {return ControlPaint.LightLight(backgroundColor);	}
		}

		/// <summary>
		/// The text Color of main menu items in their normal state
		/// </summary>
		[System.ComponentModel.Description("The text Color of main menu items in their normal state")]
		[System.ComponentModel.Category("Appearance")]
		public Color MainMenuTextColor
		{
			get {return textColor;	}
		}

		/// <summary>
		/// The text Color of menu items in their normal state
		/// </summary>
		[System.ComponentModel.Description("The text Color of menu items in their normal state")]
		[System.ComponentModel.Category("Appearance")]
		public Color MenuItemTextColor
		{
			get {return textColor;	}
		}

		/// <summary>
		/// The text Color of menu items in their selected state
		/// </summary>
		[System.ComponentModel.Description("The text Color of menu items in their selected state")]
		[System.ComponentModel.Category("Appearance")]
		public Color SelectedTextColor
		{
			get {return textColor;	}
		}

		/// <summary>
		/// The text Color of main menu items in their popup state
		/// </summary>
		[System.ComponentModel.Description("The text Color of main menu items in their popup state")]
		[System.ComponentModel.Category("Appearance")]
		public Color PopupTextColor
		{
			get {return textColor;	}
		}

		/// <summary>
		/// The focus rectangle Color for main menu items in their selected state
		/// </summary>
		[System.ComponentModel.Description("The focus rectangle Color for main menu items in their selected state")]
		[System.ComponentModel.Category("Appearance")]
		public Color SelectedFocusColor
		{
			get {return focusColor;	}
		}

		/// <summary>
		/// The focus rectangle Color for main menu items in their popup state
		/// </summary>
		[System.ComponentModel.Description("The focus rectangle Color for main menu items in their popup state")]
		[System.ComponentModel.Category("Appearance")]
		public Color PopupFocusColor
		{
			// The popup outline is a darker shade of the background, which sets it apart from the
			// lighter popup fill.
			get {return ControlPaint.Dark(backgroundColor);	}
		}

		/// <summary>
		/// The line Color for separator items
		/// </summary>
		[System.ComponentModel.Description("The line Color for separator items")]
		[System.ComponentModel.Category("Appearance")]
		public Color SeparatorColor
		{
			get {return separatorColor;	}
		}

		/// <summary>
		/// The displaying image flag
		/// </summary>
		[System.ComponentModel.Description("The displaying image flag")]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(true)]
		public bool DisplayingImage
		{
			get { return displayingImage; }
			set { displayingImage = value; RaiseOrganizerPropertyChangedEvent(OrganizerProperty.DisplayingImageFlag); }
		}

		/// <summary>
		/// The displaying text flag
		/// </summary>
		[System.ComponentModel.Description("The displaying text flag")]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(true)]
		public bool DisplayingText
		{
			get { return displayingText; }
			set { displayingText = value; RaiseOrganizerPropertyChangedEvent(OrganizerProperty.DisplayingTextFlag); }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Assign default values to the drawing colors
		/// </summary>
		private void ReflectSystemColors()
		{
			// All four colours come from the current system theme, and the derived colour
			// properties recompute from them on every read.
			backgroundColor = System.Drawing.SystemColors.Control;
			textColor = System.Drawing.SystemColors.MenuText;
			focusColor = System.Drawing.SystemColors.ActiveCaption;
			separatorColor = System.Drawing.SystemColors.ActiveCaption;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Attaches the specified Menu object to the Organizer
		/// </summary>
		public void AttachMenu(Menu menu)
		{
			AttachMenu(menu, true);
		}

		/// <summary>
		/// Attaches the specified Menu object to the Organizer
		/// </summary>
		public void AttachMenu(Menu menu, bool includeDescendants)
		{
			// A menu that is already in the list is not registered again, but its descendants are
			// still walked when includeDescendants is true.
			if (menuList.IndexOf(menu) == -1)
			{
				menuList.Add(menu);
				// Context menus only get the popup hook, and item info is created only for
				// MenuItem objects.
				if (menu is ContextMenu)
				{
					ContextMenu cm = (ContextMenu)menu;
					cm.Popup += new EventHandler(MenuPopupHandler);
				}
				else if (menu is MenuItem)
				{
					MenuItem mi = (MenuItem)menu;
					CoolMenuItemInfo itemInfo = new CoolMenuItemInfo(this, mi);
					// Hashtable.Add throws on a duplicate key, and the IndexOf guard above is what
					// keeps each item from being added twice.
					itemInfoHashtable.Add(mi, itemInfo);
					itemInfo.Convert();
					// The popup hook attaches children lazily, so items added after the attach are
					// still converted before they are shown.
					mi.Popup += new EventHandler(MenuPopupHandler);
				}
			}
			if (includeDescendants)
			{
				// With includeDescendants set, the whole subtree is walked on every call,
				// including the subtrees of menus that are already attached.
				foreach(Menu m in menu.MenuItems)
				{
					AttachMenu(m, includeDescendants);
				}
			}
		}

		/// <summary>
		/// Detaches the specified Menu object from the Organizer
		/// </summary>
		public void DetachMenu(Menu menu)
		{
			DetachMenu(menu, true);
		}

		/// <summary>
		/// Detaches the specified Menu object from the Organizer
		/// </summary>
		public void DetachMenu(Menu menu, bool includeDescendants)
		{
			// Detaching a menu that is not attached returns at once without touching its
			// descendants.
			if (menuList.IndexOf(menu) == -1)
				return;
			menuList.Remove(menu);
			if (menu is ContextMenu)
			{
				ContextMenu cm = (ContextMenu)menu;
				cm.Popup -= new EventHandler(MenuPopupHandler);
			}
			else if (menu is MenuItem)
			{
				MenuItem mi = (MenuItem)menu;
				CoolMenuItemInfo itemInfo = (CoolMenuItemInfo)itemInfoHashtable[mi];
				// The item is reverted before its entry is removed, because Revert runs on the
				// info object that the table still holds.
				itemInfo.Revert();
				// Removing a newly created delegate works because delegate equality compares the
				// target and the method.
				mi.Popup -= new EventHandler(MenuPopupHandler);
				itemInfoHashtable.Remove(mi);
			}
			if (includeDescendants)
			{
				foreach(Menu m in menu.MenuItems)
				{
					DetachMenu(m, includeDescendants);
				}
			}
		}

		/// <summary>
		/// Sets the image index associated with the specified MenuItem object
		/// </summary>
		public void SetItemImageIndex(MenuItem menuItem, int imageIndex)
		{

			// Only items that were attached through AttachMenu have info, so any other item is
			// rejected.
			if (!itemInfoHashtable.Contains(menuItem))
			{
				throw new ArgumentException("Specified MenuItem object hasn't been attached to this Organizer!", "menuItem");
			}
			// An index of -1 is accepted as "no image", but an ImageList must still be assigned
			// for the call to succeed.
			if (ImageList == null || (imageIndex != -1 && imageIndex >= ImageList.Images.Count))
			{
				throw new ArgumentOutOfRangeException("imageIndex");
			}
			CoolMenuItemInfo itemInfo = (CoolMenuItemInfo)itemInfoHashtable[menuItem];
			itemInfo.ImageIndex = imageIndex;
		}

		/// <summary>
		/// Gets the image index associated with the specified MenuItem object
		/// </summary>
		public int GetItemImageIndex(MenuItem menuItem)
		{
			if (!itemInfoHashtable.Contains(menuItem))
			{
				throw new ArgumentException("Specified MenuItem object hasn't been attached to this Organizer!", "menuItem");
			}
			CoolMenuItemInfo itemInfo = (CoolMenuItemInfo)itemInfoHashtable[menuItem];
			return itemInfo.ImageIndex;
		}

		#endregion

		#region Drawing Methods

		/// <summary>
		/// Draws the background
		/// </summary>
		protected internal virtual void DrawBackground(CoolMenuItemInfo itemInfo, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			Rectangle bounds1 = e.Bounds;
			// A disabled item is never drawn as selected.
			bool selected = (itemInfo.Item.Enabled ? ((e.State & DrawItemState.Selected) == DrawItemState.Selected) : false);
			bool popupState = false;

			// On the main menu bar, HotLight marks hover and Selected marks an open dropdown, so
			// the two flags are remapped here.
			if (itemInfo.IsFromMainMenu && itemInfo.Item.Enabled)
			{
				popupState = selected;
				selected = ((e.State & DrawItemState.HotLight) == DrawItemState.HotLight);
			}

			if (selected)
			{
				Pen p = new Pen(SelectedFocusColor);
				// DrawRectangle covers Width+1 by Height+1 pixels, so the rectangle is shrunk by
				// one to keep the outline inside the item.
				bounds1.Width = bounds1.Width-1;
				bounds1.Height = bounds1.Height-1;
				g.DrawRectangle(p, bounds1);
				// The fill is inset by one pixel so that it leaves the outline visible.
				bounds.Inflate(-1, -1);
				SolidBrush b = new SolidBrush(SelectedBackgroundColor);
				g.FillRectangle(b, bounds);
				b.Dispose();
				p.Dispose();
			}
			else if (!itemInfo.IsFromMainMenu)
			{
				if (DisplayingImage)
				{
					// The image pad strip is filled with the plain background colour, and the
					// remaining width is filled separately below.
					Rectangle imageBounds = itemInfo.ImagePadRectangle;
					bounds.Width = imageBounds.Width;
					SolidBrush imageBrush = new SolidBrush(ImageBackgroundColor);
					g.FillRectangle(imageBrush, bounds);
					imageBrush.Dispose();
				}
				if (DisplayingText)
				{
					// The bounds are reset to the full item rectangle, because the image branch
					// above narrowed the width.
					bounds = e.Bounds;
					// The X position moves past the pad but the width is not reduced, so the fill
					// reaches past the right edge and the clip keeps it within the item.
					bounds.X = bounds.X + itemInfo.ImagePadRectangle.Width;
					SolidBrush textBrush = new SolidBrush(MenuItemBackgroundColor);
					g.FillRectangle(textBrush, bounds);
					textBrush.Dispose();
				}
			}
			else if (popupState)
			{
				Pen p = new Pen(PopupFocusColor);
				bounds1.Width = bounds1.Width-1;
				bounds1.Height = bounds1.Height-1;
				g.DrawRectangle(p, bounds1);
				bounds.Inflate(-1, -1);
				SolidBrush b = new SolidBrush(PopupBackgroundColor);
				g.FillRectangle(b, bounds);
				p.Dispose();
				b.Dispose();
			}
			else
			{
				SolidBrush b = new SolidBrush(MainMenuBackgroundColor);
				g.FillRectangle(b, bounds);
				b.Dispose();
			}
		}

		/// <summary>
		/// Draws a separator item
		/// </summary>
		protected internal virtual void DrawSeparator(CoolMenuItemInfo itemInfo, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			// The line starts 4 pixels past the image pad and runs to the right edge, at the
			// vertical middle of the item.
			bounds.X = bounds.X + itemInfo.ImagePadRectangle.Width + 4;
			bounds.Width = bounds.Width - itemInfo.ImagePadRectangle.Width - 4;
			Pen p = new Pen(SeparatorColor);
			g.DrawLine(p, new Point(bounds.Left, bounds.Top + bounds.Height / 2), new Point(bounds.Right, bounds.Top + bounds.Height / 2));
			p.Dispose();
		}

		/// <summary>
		/// Draw the text for a menu item
		/// </summary>
		protected internal virtual void DrawText(CoolMenuItemInfo itemInfo, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Center;
			// Show draws the ampersand mnemonic as an underline instead of printing the character.
			sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			Rectangle bounds = itemInfo.TextRectangle;
			// TextRectangle is relative to the item, so it is shifted into graphics coordinates
			// and then inset by 4 pixels on each side.
			bounds.Offset(e.Bounds.Left, e.Bounds.Top);
			bounds.Inflate(-4, 0);
			bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);
			bool popupState = false;

			if (itemInfo.IsFromMainMenu)
			{
				popupState = selected;
				selected = ((e.State & DrawItemState.HotLight) == DrawItemState.HotLight);
			}
			SolidBrush brush = new SolidBrush(selected ? SelectedTextColor :  (popupState ? PopupTextColor : (itemInfo.IsFromMainMenu ? MainMenuTextColor : MenuItemTextColor)));
			// MenuFont is read from SystemInformation, and a bold copy is created only for the
			// default item.
			Font font = SystemInformation.MenuFont;
			if (itemInfo.Item.DefaultItem)
			{
				font = new Font(font, font.Style | FontStyle.Bold);
			}
			if (itemInfo.Item.Enabled)
			{
				g.DrawString(itemInfo.Item.Text, font, brush, bounds, sf);
			}
			else
			{
				// A disabled item is drawn with the embossed disabled style on the menu item
				// background colour, and the brush is not used.
				ControlPaint.DrawStringDisabled(g, itemInfo.Item.Text, font, MenuItemBackgroundColor, bounds, sf);
			}
			brush.Dispose();
			sf.Dispose();
			// This also disposes the font that was returned by SystemInformation.MenuFont when the
			// item is not the default item.
			font.Dispose();
		}

		/// <summary>
		/// Draws the image for a menu item
		/// </summary>
		protected internal virtual void DrawImage(CoolMenuItemInfo itemInfo, DrawItemEventArgs e)
		{
			// An item without a valid image must not reach this method, because an index of -1 or
			// any value out of range throws.
			if (ImageList == null || itemInfo.ImageIndex < 0 || itemInfo.ImageIndex >= ImageList.Images.Count)
			{
				throw new ArgumentOutOfRangeException("itemInfo", "Invalid image index");
			}
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			bounds.Width = itemInfo.ImageRectangle.Width;
			bounds.Height = itemInfo.ImageRectangle.Height;
			bounds.Offset(itemInfo.ImageRectangle.Left, itemInfo.ImageRectangle.Top);
			Image im = ImageList.Images[itemInfo.ImageIndex];
			// The image is drawn from a copy, which is disposed in the finally block even when
			// drawing fails.
			Bitmap b = new Bitmap(im);
			try
			{
				if (itemInfo.Item.Enabled)
					g.DrawImage(b, bounds);
				else
					ControlPaint.DrawImageDisabled(g, b, bounds.Left, bounds.Top, ImageList.TransparentColor);
			}
			finally
			{
				if (b != null)
					b.Dispose();
			}
		}

		/// <summary>
		/// Draw a check box for a menu item
		/// </summary>
		protected internal virtual void DrawCheckBox(CoolMenuItemInfo itemInfo, DrawItemEventArgs e, bool drawGlyph)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			// The box fits the image pad minus one pixel, and it is then inset and shrunk so the
			// outline stays inside.
			bounds.Width = itemInfo.ImagePadRectangle.Width-1;
			bounds.Height = itemInfo.ImagePadRectangle.Height;
			bounds.Offset(itemInfo.ImagePadRectangle.Left, itemInfo.ImagePadRectangle.Top);
			bounds.Inflate(-1, -1);
			bounds.Width = bounds.Width-1;
			bounds.Height = bounds.Height-1;
			Pen p = new Pen(SelectedFocusColor);
			g.DrawRectangle(p, bounds);
			if (drawGlyph)
			{
				bounds = itemInfo.ImageRectangle;
				bounds.Offset(e.Bounds.Left, e.Bounds.Top);
				Bitmap b = new Bitmap(bounds.Width, bounds.Height);
				Graphics gg = Graphics.FromImage(b);
				// The glyph is drawn black on white into an off-screen bitmap, and the white is
				// then made transparent so only the mark shows.
				ControlPaint.DrawMenuGlyph(gg, 0, 0, bounds.Width, bounds.Height, MenuGlyph.Checkmark);
				b.MakeTransparent(Color.White);
				g.DrawImage(b, bounds);
				b.Dispose();
				gg.Dispose();
			}
			p.Dispose();
		}

		/// <summary>
		/// Draw a radio check box for a menu item
		/// </summary>
		protected internal virtual void DrawRadioCheckBox(CoolMenuItemInfo itemInfo, DrawItemEventArgs e, bool drawGlyph)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			bounds.Width = itemInfo.ImagePadRectangle.Width-1;
			bounds.Height = itemInfo.ImagePadRectangle.Height;
			bounds.Offset(itemInfo.ImagePadRectangle.Left, itemInfo.ImagePadRectangle.Top);
			bounds.Inflate(-1, -1);
			bounds.Width = bounds.Width-1;
			bounds.Height = bounds.Height-1;
			Pen p = new Pen(SelectedFocusColor);
			g.DrawRectangle(p, bounds);
			if (drawGlyph)
			{
				bounds = itemInfo.ImageRectangle;
				bounds.Offset(e.Bounds.Left, e.Bounds.Top);
				Bitmap b = new Bitmap(bounds.Width, bounds.Height);
				Graphics gg = Graphics.FromImage(b);
				// This is the same as the check box path, except that the Bullet glyph is used.
				ControlPaint.DrawMenuGlyph(gg, 0, 0, bounds.Width, bounds.Height, MenuGlyph.Bullet);
				b.MakeTransparent(Color.White);
				g.DrawImage(b, bounds);
				b.Dispose();
				gg.Dispose();
			}
			p.Dispose();
		}

		/// <summary>
		/// Draw the accelerator for a menu item
		/// </summary>
		protected internal virtual void DrawAccelerator(CoolMenuItemInfo itemInfo, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Far;
			sf.LineAlignment = StringAlignment.Center;
			// Hide stops an ampersand in the shortcut text from being treated as a mnemonic.
			sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
			Rectangle bounds = e.Bounds;
			// The shortcut is right-aligned and ends one check-mark width before the right edge of
			// the item.
			bounds.X = bounds.X + e.Bounds.Width - itemInfo.AcceleratorRectangle.Width - SystemInformation.MenuCheckSize.Width;
			bounds.Width = itemInfo.AcceleratorRectangle.Width;
			bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);
			bool popupState = false;

			if (itemInfo.IsFromMainMenu)
			{
				popupState = selected;
				selected = ((e.State & DrawItemState.HotLight) == DrawItemState.HotLight);
			}
			SolidBrush brush = new SolidBrush(selected ? SelectedTextColor :  (popupState ? PopupTextColor : (itemInfo.IsFromMainMenu ? MainMenuTextColor : MenuItemTextColor)));
			Font font = SystemInformation.MenuFont;
			if (itemInfo.Item.DefaultItem)
			{
				font = new Font(font, font.Style | FontStyle.Bold);
			}
			Keys key = (Keys)itemInfo.Item.Shortcut;
			// The Keys converter turns the shortcut into readable text such as Ctrl+S.
			string text = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(key);
			if (itemInfo.Item.Enabled)
			{
				g.DrawString(text, font, brush, bounds, sf);
			}
			else
			{
				ControlPaint.DrawStringDisabled(g, text, font, MenuItemBackgroundColor, bounds, sf);
			}
			brush.Dispose();
			sf.Dispose();
		}

		#endregion

		#region Private Event handlers

		/// <summary>
		/// Handle the user preference changed event
		/// </summary>
		private void UserPreferenceChangedHandler(Object sender, UserPreferenceChangedEventArgs e)
		{
			UserPreferenceCategory cat = e.Category;
			// Only colour changes matter here, since the other preference categories do not affect
			// the colours.
			if (cat != UserPreferenceCategory.Color)
				return;
			ReflectSystemColors();
			// The colours are refreshed first so that listeners read the new values when they
			// handle the event.
			RaiseOrganizerPropertyChangedEvent(OrganizerProperty.Colors);
		}

		/// <summary>
		/// Handle the menu popup event
		/// </summary>
		private void MenuPopupHandler(Object sender, System.EventArgs e)
		{
			Menu m = (Menu)sender;
			foreach(Menu subM in m.MenuItems)
			{
				// Only the direct children are attached here, and deeper levels are handled when
				// their own popups open.
				AttachMenu(subM, false);
			}
		}

		#endregion

		#region Public Events

		/// <summary>
		/// Raised when an Organizer's property has been changed
		/// </summary>
		[System.ComponentModel.Description("Raised when an Organizer's property has been changed")]
		public event OrganizerPropertyChangedEventHandler OrganizerPropertyChanged;

		#endregion

		#region Public Event Methods

		/// <summary>
		/// Fire the property changed event
		/// </summary>
		protected void RaiseOrganizerPropertyChangedEvent(OrganizerProperty property)
		{
			OrganizerPropertyChangedEventArgs e = new OrganizerPropertyChangedEventArgs(property);
			OnOrganizerPropertyChanged(e);
		}

		protected virtual void OnOrganizerPropertyChanged(OrganizerPropertyChangedEventArgs e)
		{
			// A null check is needed because the event has no handlers until something subscribes
			// to it.
			if(OrganizerPropertyChanged != null)
				OrganizerPropertyChanged(this, e);
		}

		#endregion
	}
}
