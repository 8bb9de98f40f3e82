#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

#endregion

namespace Dundas.Charting.WinControl.ToolBox
{
	/// <summary>
	/// CoolMenu Item Info class
	/// </summary>
	[Description("CoolMenu Item Info class")]
	internal class CoolMenuItemInfo
	{
		#region Attributes

		/// <summary>
		/// The height of a separator item
		/// </summary>
		[Description("The height of a separator item")]
		public const int SeparatorHeight = 3;

		/// <summary>
		/// The offset for the text
		/// </summary>
		[Description("The offset for the text")]
		public const int TextOffset = 4;

		/// <summary>
		/// The offset for the image pad right side
		/// </summary>
		[Description("The offset for the image pad right side")]
		public const int ImagePadRightOffset = 1;

		/// <summary>
		/// The padding for the right of the text
		/// </summary>
		[Description("The padding for the right of the text")]
		public const int RightTextPadding = 4;

		/// <summary>
		/// The spacing between the text and the accelerator
		/// </summary>
		[Description("The spacing between the text and the accelerator")]
		public const int TextAccelSpacing = 3;

		/// <summary>
		/// The cool menu organizer that owns this item
		/// </summary>
		[Description("The cool menu organizer that owns this item")]
		private CoolMenuOrganizer organizer = null;
		
		/// <summary>
		/// The menu item this cool menu item is wrapping
		/// </summary>
		[Description("The menu item this cool menu item is wrapping")]
		private MenuItem item = null;

		/// <summary>
		/// The originally owner drawn flag
		/// </summary>
		[Description("The originally owner drawn flag")]
		private bool originallyOwnerDrawn = false;

		/// <summary>
		/// The index of the image for the item
		/// </summary>
		[Description("The index of the image for the item")]
		private int imageIndex = -1;
		
		/// <summary>
		/// The rectangle for the whole item
		/// </summary>
		[Description("The rectangle for the whole item")]
		private Rectangle rectItem = new Rectangle(0, 0, 0, 0);
		
		/// <summary>
		/// The rectangle for the item's image
		/// </summary>
		[Description("The rectangle for the item's image")]
		private Rectangle rectImage = new Rectangle(0, 0, 0, 0);

		/// <summary>
		/// The rectangle for the item image pad
		/// </summary>
		[Description("The rectangle for the item image pad")]
		private Rectangle rectImagePad = new Rectangle(0, 0, 0, 0);
		
		/// <summary>
		/// The rectangle for the item's text
		/// </summary>
		[Description("The rectangle for the item's text")]
		private Rectangle rectText = new Rectangle(0, 0, 0, 0);
		
		/// <summary>
		/// The rectangle for the item's accelerator text
		/// </summary>
		[Description("The rectangle for the item's accelerator text")]
		private Rectangle rectAccel = new Rectangle(0, 0, 0, 0);

		#endregion

		#region Properties

		/// <summary>
		/// The CoolMenuOrganizer that owns this item
		/// </summary>
		[Description("The CoolMenuOrganizer that owns this item")]
		public CoolMenuOrganizer Organizer
		{
			get
			{
				return this.organizer;
			}
		}
		
		/// <summary>
		/// The MenuItem that this item wraps
		/// </summary>
		[Description("The MenuItem that this item wraps")]
		public MenuItem Item
		{
			get
			{
				return this.item;
			}
		}

		/// <summary>
		/// The originally owner drawn flag
		/// </summary>
		[Description("The originally owner drawn flag")]
		public bool OriginallyOwnerDrawn
		{
			get
			{
				return this.originallyOwnerDrawn;
			}
		}

		/// <summary>
		/// The image index for this item
		/// </summary>
		[Description("The image index for this item")]
		public int ImageIndex
		{
			get
			{
				return this.imageIndex;
			}
			set
			{
				this.imageIndex = value;
			}
		}
		
		/// <summary>
		/// The Rectangle for the whole item
		/// </summary>
		[Description("The Rectangle for the whole item")]
		public Rectangle ItemRectangle
		{
			get
			{
				return this.rectItem;
			}
		}
		
		/// <summary>
		/// The Rectangle for the item's image
		/// </summary>
		[Description("The Rectangle for the item's image")]
		public Rectangle ImageRectangle
		{
			get
			{
				return this.rectImage;
			}
		}

		/// <summary>
		/// The Rectangle for the item image pad
		/// </summary>
		[Description("The Rectangle for the item image pad")]
		public Rectangle ImagePadRectangle
		{
			get
			{
				return this.rectImagePad;
			}
		}
		
		/// <summary>
		/// The Rectangle for the item's text
		/// </summary>
		[Description("The Rectangle for the item's text")]
		public Rectangle TextRectangle
		{
			get
			{
				return this.rectText;
			}
		}
		
		/// <summary>
		/// The Rectangle for the item's accelerator text
		/// </summary>
		[Description("The Rectangle for the item's accelerator text")]
		public Rectangle AcceleratorRectangle
		{
			get
			{
				return this.rectAccel;
			}
		}
		
		/// <summary>
		/// True if this item is a separator, else false
		/// </summary>
		[Description("True if this item is a separator, else false")]
		public bool IsSeparator
		{
			get
			{
				// Only an item whose text is exactly a single hyphen counts as a separator.
				return this.Item.Text.CompareTo("-") == 0;
			}
		}
		
		/// <summary>
		/// true if this item is from a main menu, else false
		/// </summary>
		[Description("true if this item is from a main menu, else false")]
		public bool IsFromMainMenu
		{
			get
			{
				// Only a direct child of a MainMenu counts. Items in its drop-downs have a
				// MenuItem parent and are laid out as popup items.
				return this.Item.Parent is MainMenu;
			}
		}

		#endregion

		#region Constructor(s)

		[Description("Constructor")]
		public CoolMenuItemInfo(
			CoolMenuOrganizer organizer,
			MenuItem item
			)
		{
			// Both references are required because every handler dereferences them without further
			// checks.
			if (null == organizer)
				throw new ArgumentNullException("organizer");
			if (null == item)
				throw new ArgumentNullException("item");

			this.organizer = organizer;
			this.item = item;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Converts a menu item to a cool menu item
		/// </summary>
		[Description("Converts a menu item to a cool menu item")]
		public void Convert()
		{
			// The original OwnerDraw value is captured before it is forced on, so Revert can
			// restore it. A Revert with no earlier Convert restores false.
			this.originallyOwnerDrawn = this.Item.OwnerDraw;
			this.Item.OwnerDraw = true;
			this.Item.DrawItem += new DrawItemEventHandler(MenuItemDrawHandler);
			this.Item.MeasureItem += new MeasureItemEventHandler(MenuItemMeasureHandler);
			// For a CoolMenuItem the image index is copied once here and then kept in step through
			// ItemPropertyChanged. For a plain MenuItem it stays -1 (no image) unless set through
			// ImageIndex.
			if (this.Item is CoolMenuItem)
			{
				CoolMenuItem coolMenuItem = this.Item as CoolMenuItem;
				this.imageIndex = coolMenuItem.ImageID;
				coolMenuItem.ItemPropertyChanged += new CoolMenuItem.ItemPropertyChangedEventHandler(MenuItemPropertyChanged);
			}
		}

		/// <summary>
		/// Reverts a cool menu item to a menu item
		/// </summary>
		[Description("Reverts a cool menu item to a menu item")]
		public void Revert()
		{
			this.Item.OwnerDraw = this.originallyOwnerDrawn;
			// Removing with a new delegate works because delegates compare equal by target and
			// method.
			this.Item.DrawItem -= new DrawItemEventHandler(MenuItemDrawHandler);
			this.Item.MeasureItem -= new MeasureItemEventHandler(MenuItemMeasureHandler);
			if (this.Item is CoolMenuItem)
			{
				CoolMenuItem coolMenuItem = this.Item as CoolMenuItem;
				coolMenuItem.ItemPropertyChanged -= new CoolMenuItem.ItemPropertyChangedEventHandler(MenuItemPropertyChanged);
			}
		}

		/// <summary>
		/// Empty all the menu item rectangles
		/// </summary>
		[Description("Empty all the menu item rectangles")]
		private void EmptyRectangles()
		{
			// Rectangle is a struct, so each field receives its own zeroed copy.
			this.rectItem = this.rectImage = this.rectImagePad = this.rectText = this.rectAccel = new Rectangle(0, 0, 0, 0);
		}

		/// <summary>
		/// Calculates rectangles for all menu item elements
		/// </summary>
		[Description("Calculates rectangles for all menu item elements")]
		private void CalculateRectangles(Graphics graphics)
		{
			this.EmptyRectangles();
			
			// For example, a MenuHeight of 19 gives 22 px rows. Separators use the fixed 3 px
			// height instead.
			int itemHeight = SystemInformation.MenuHeight + 3;
			int height = this.IsSeparator ? SeparatorHeight : itemHeight;
			this.rectItem.Height = 
				this.rectImage.Height = 
				this.rectImagePad.Height = 
				this.rectText.Height = 
				this.rectAccel.Height = height;

			bool displayingImage = false;

			if ((false == this.IsFromMainMenu) && (true == this.organizer.DisplayingImage))
			{
				// The check-mark size replaces the image list size when there is no image list or
				// the item is checked. A separator uses the image list size whenever one exists.
				Size imgSz = (null != this.organizer.ImageList && (false == this.Item.Checked || this.IsSeparator)) ? 
							 this.organizer.ImageList.ImageSize : 
							 SystemInformation.MenuCheckSize;
				
				// The pad is at least as wide as a row is tall and grows only for images wider
				// than that.
				this.rectImagePad.Width = 
					(itemHeight > imgSz.Width) ? 
					itemHeight : 
					imgSz.Width;
				this.rectImage.Width = imgSz.Width;
				this.rectImage.Height = imgSz.Height;
				// This centres the image in the pad, with the +1 putting an odd leftover pixel on
				// the left. For example, pad 22 and image 15 give an offset of 4, leaving 3 px on
				// the right.
				this.rectImage.X += (this.rectImagePad.Width - this.rectImage.Width + 1) / 2;
				this.rectImage.Y += (this.rectImagePad.Height - this.rectImage.Height + 1) / 2;

				displayingImage = true;
			}

			// Separators stop here with an item width of 0, before any font or string format is
			// created.
			if (true == this.IsSeparator)
			{
				if (true == displayingImage)
					this.rectImagePad.Width += ImagePadRightOffset;
				
				return;
			}
			
			Font menuFont = SystemInformation.MenuFont;
			// The default item is measured in bold.
			if (this.Item.DefaultItem)
			{
				menuFont = new Font(menuFont, menuFont.Style | FontStyle.Bold);
			}

			StringFormat stringFormat = new StringFormat();
			stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

			if (this.IsFromMainMenu || this.organizer.DisplayingText)
			{
				if (true == displayingImage)
					this.rectImagePad.Width += ImagePadRightOffset;

				this.rectText.X = this.rectImagePad.Right;
				SizeF textSz = SizeF.Empty;
				
				if (this.IsFromMainMenu)
				{
					// main menu item
					textSz = graphics.MeasureString(this.Item.Text, menuFont, SystemInformation.VirtualScreen.Width, stringFormat);
				}
				else 
				{
					// popup menu item
					foreach (MenuItem menuItem in this.Item.Parent.MenuItems)
					{
						// Every popup item takes the width of the widest sibling text, so all
						// items report the same width and the shortcut column starts at one X. The
						// height comes from the first sibling measured.
						SizeF szF = graphics.MeasureString(menuItem.Text, menuFont, SystemInformation.VirtualScreen.Width, stringFormat);
						if (textSz == SizeF.Empty)
						{
							textSz = szF;
						}
						else 
						{
							if (textSz.Width < szF.Width)
							{
								textSz.Width = szF.Width;
							}
						}
					}
				}
				
				// TextOffset is added on both sides and any fraction rounds up. For example, 57.3
				// px of text gives 57 + 8 + 1 = 66.
				this.rectText.Width = (int) textSz.Width + (TextOffset << 1);
				if (textSz.Width - (int) textSz.Width > 0.0F)
					this.rectText.Width += 1;

				this.rectItem.Width = this.rectText.Right + RightTextPadding;
			} 
			else 
			{
				this.rectItem.Width = this.rectImagePad.Right;
			}

			stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;

			// The shortcut is measured only for popup items that show one. The draw handler
			// applies the same test, so the measured and drawn columns agree.
			if (false == this.IsFromMainMenu && true == this.Item.ShowShortcut && Shortcut.None != this.Item.Shortcut)
			{
				// Shortcut values are Keys combinations, so the Keys converter yields a readable
				// form such as Ctrl+S.
				Keys key = (Keys)this.Item.Shortcut;
				string keyDispStr = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(key);

				// The accelerator starts 3 px beyond the text area and its right padding, and the
				// item then grows to the accelerator's right edge.
				this.rectAccel.X = this.rectItem.Width + TextAccelSpacing;
				SizeF szF = graphics.MeasureString(keyDispStr, menuFont, SystemInformation.VirtualScreen.Width, stringFormat);
				this.rectAccel.Width = (int) szF.Width;
				if (szF.Width - (int) szF.Width > 0.0F)
					this.rectAccel.Width += 1;

				this.rectItem.Width = this.rectAccel.Right;
			}

			stringFormat.Dispose();
			menuFont.Dispose();

		}

		/// <summary>
		/// Handle the menu item draw handler event
		/// </summary>
		[Description("Handle the menu item draw handler event")]
		private void MenuItemDrawHandler(object sender, DrawItemEventArgs e)
		{
			// The background is painted first so the marks, image and text draw on top of it.
			this.organizer.DrawBackground(this, e);

			if (true == this.IsSeparator)
			{
				this.organizer.DrawSeparator(this, e);
				return;
			}

			bool displayingText = true;
			bool displayingImage = true;

			if (this.Item is CoolMenuItem)
			{
				CoolMenuItem coolMenuItem = this.Item as CoolMenuItem;
				displayingText = coolMenuItem.ShowText;
				displayingImage = coolMenuItem.ShowImage;
			}

			if ((false == this.IsFromMainMenu) && (true == this.organizer.DisplayingImage))
			{
				// A mark is drawn only when both the draw state and the item report checked. The
				// last argument is true when no image will be drawn beside it.
				if (0 != (e.State & DrawItemState.Checked) && true == this.Item.Checked)
				{
					if (this.Item.RadioCheck)
						this.organizer.DrawRadioCheckBox(this, e, (false == displayingImage) || (-1 == this.ImageIndex));
					else
						this.organizer.DrawCheckBox(this, e, (false == displayingImage) || (-1 == this.ImageIndex));
				}

				if (-1 != this.ImageIndex)
				{
					if (displayingImage)
					{
						this.organizer.DrawImage(this, e);
					}
				}
			}

			if (this.IsFromMainMenu || this.organizer.DisplayingText)
			{
				if (displayingText)
				{
					this.organizer.DrawText(this, e);
					if (false == this.IsFromMainMenu && true == this.Item.ShowShortcut && Shortcut.None != this.Item.Shortcut)
					{
						this.organizer.DrawAccelerator(this, e);
					}
				}
			}
		}

		/// <summary>
		/// Handle the menu item measure handler event
		/// </summary>
		[Description("Handle the menu item measure handler event")]
		private void MenuItemMeasureHandler(object sender, MeasureItemEventArgs e)
		{
			Graphics g = e.Graphics;
			
			this.CalculateRectangles(g);

			e.ItemWidth = this.rectItem.Width;
			e.ItemHeight = this.rectItem.Height;
			
			// Popup items with text keep the full width, while main menu items and image-only
			// popups are reported narrower by the system check-mark width.
			if (this.IsFromMainMenu || (false == this.organizer.DisplayingText))
				e.ItemWidth -= SystemInformation.MenuCheckSize.Width;
		}

		/// <summary>
		/// Handle the menu item property changed event
		/// </summary>
		[Description("Handle the menu item property changed event")]
		private void MenuItemPropertyChanged(object sender, CoolMenuItem.ItemPropertyChangedEventArgs e)
		{
			// Only ImageID needs a cached copy here. ToolTipText and State need none because
			// drawing reads ShowText and ShowImage from the item each time.
			if (this.Item is CoolMenuItem)
			{
				CoolMenuItem coolMenuItem = this.Item as CoolMenuItem;
				switch (e.Property)
				{
					case CoolMenuItem.ItemProperty.ImageID:
						this.imageIndex = coolMenuItem.ImageID;
						break;
					case CoolMenuItem.ItemProperty.ToolTipText:
						break;
					case CoolMenuItem.ItemProperty.State:
						break;
				}
			}
		}

		#endregion
	}
}
