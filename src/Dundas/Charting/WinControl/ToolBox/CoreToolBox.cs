using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ToolBox;

namespace Dundas.Charting.WinControl
{
	#region Tool box

	/// <summary>
	/// The toolbar control that the chart holds: it hosts the panel of the toolbar's bar and
	/// takes the panel's height.
	/// </summary>
	internal class CoreToolBox : Control
	{
		// Inner control of the tool box
		private CoreChild child;

		// Nesting of BeginUpdate calls
		private int updateCount = 0;

		public CoreToolBox()
		{
			this.child = new CoreChild(this);
			this.SetStyle(ControlStyles.Selectable, false);
			this.TabStop = false;
		}

		/// <summary>
		/// Inner control of the tool box.
		/// </summary>
		internal CoreChild Child
		{
			get { return this.child; }
		}

		/// <summary>
		/// Holds the layout back until the matching EndUpdate.
		/// </summary>
		internal void BeginUpdate()
		{
			this.updateCount++;
			this.SuspendLayout();
		}

		/// <summary>
		/// Lays the tool box out once the outermost update ends.
		/// </summary>
		internal void EndUpdate()
		{
			this.ResumeLayout(false);
			if(this.updateCount > 0)
			{
				this.updateCount--;
			}
			if(this.updateCount == 0)
			{
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Lays the tool box out again with the toolbar's properties as loaded.
		/// </summary>
		internal void ApplySerializableProperties()
		{
			this.RecalcLayout();
		}

		/// <summary>
		/// Lets the buttons of the tool box take clicks, or not.
		/// </summary>
		internal void HandleActive(bool active)
		{
			this.Enabled = active;
		}

		/// <summary>
		/// Lays out the inner control in the tool box's width and takes its height.
		/// </summary>
		internal void RecalcLayout()
		{
			CoreToolBoxPanel panel = this.child.Child as CoreToolBoxPanel;
			if(panel != null)
			{
				panel.Width = this.Width;
				panel.RecalcLayout();
				this.Height = panel.Height;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if(this.child.Child != null)
			{
				this.child.Child.Width = this.Width;
			}
		}
	}

	/// <summary>
	/// The one inner control of a tool box part.
	/// </summary>
	internal class CoreChild
	{
		// Tool box part that shows the control
		private Control owner;
		private Control child = null;

		internal CoreChild(Control owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// The inner control: a bar goes into the one slot of a dock, another control into
		/// the part's top left corner.
		/// </summary>
		internal Control Child
		{
			get { return this.child; }
			set
			{
				CoolBarDock dock = this.owner as CoolBarDock;
				if(dock != null)
				{
					dock.Slots.Clear();
					CoolBarSlot slot = new CoolBarSlot();
					dock.Slots.Add(slot);
					slot.Bars.Add(value);
				}
				else
				{
					if(this.child != null)
					{
						this.owner.Controls.Remove(this.child);
					}
					value.Location = Point.Empty;
					this.owner.Controls.Add(value);
				}
				this.child = value;
			}
		}
	}

	/// <summary>
	/// Panel of the toolbar: a dock whose slot holds the toolbar's bar. Its mouse events go
	/// on to the chart.
	/// </summary>
	internal class CoreToolBoxPanel : CoolBarDock
	{
		// Bar of the panel
		private CoreChild child;

		public CoreToolBoxPanel()
		{
			this.child = new CoreChild(this);
		}

		/// <summary>
		/// Bar of the panel.
		/// </summary>
		internal CoreChild Child
		{
			get { return this.child; }
		}
	}

	/// <summary>
	/// The toolbar's bar of buttons.
	/// </summary>
	internal class CoreToolBoxBar : CoolBar
	{
		// Chart whose command images the buttons show
		private ChartPicture ownerChart = null;

		// Kept for the bar's overflow drop-down and its location mode, which the toolbar
		// turns off
		private bool showDropDown = true;
		private bool locationExOnly = true;

		/// <summary>
		/// Chart whose command images the buttons show.
		/// </summary>
		internal ChartPicture OwnerChart
		{
			get { return this.ownerChart; }
			set { this.ownerChart = value; }
		}

		/// <summary>
		/// Indicates that items that do not fit drop down from the end of the bar.
		/// </summary>
		internal bool ShowDropDown
		{
			get { return this.showDropDown; }
			set { this.showDropDown = value; }
		}

		/// <summary>
		/// Indicates that the bar keeps the location set in its slot only.
		/// </summary>
		internal bool LocationExOnly
		{
			get { return this.locationExOnly; }
			set { this.locationExOnly = value; }
		}
	}

	#endregion

	#region Tool box items

	/// <summary>
	/// An item of the toolbar's bar.
	/// </summary>
	internal class CoreControl : CoolBarItem
	{
	}

	/// <summary>
	/// A button of the toolbar.
	/// </summary>
	internal class CoreButton : CoreControl
	{
		private ToolBoxButton button;

		/// <summary>
		/// A button that shows its text.
		/// </summary>
		public CoreButton() : this(string.Empty, true, -1, false, CoolBarButtonStyle.Button)
		{
		}

		/// <summary>
		/// A button with the text and image (an index into the chart's command images), shown
		/// as asked, in the style.
		/// </summary>
		public CoreButton(string text, bool displayText, int imageIndex, bool displayImage, CoolBarButtonStyle style)
		{
			this.button = new ToolBoxButton();
			this.button.Text = text;
			this.button.DisplayText = displayText;
			this.button.DisplayImage = displayImage;
			this.button.SetImage(imageIndex);
			this.button.SetStyle(style);
		}

		public override Control Control
		{
			get { return this.button; }
		}

		public override Size RecalcSize()
		{
			return this.button.GetPreferredSize(Size.Empty);
		}

		public override void ResizeContent(Size size)
		{
			this.button.Size = size;
		}
	}

	/// <summary>
	/// A separator of the toolbar.
	/// </summary>
	internal class CoreSeparator : CoreControl
	{
		private CoolBarSeparator separator = new CoolBarSeparator();

		public override Control Control
		{
			get { return this.separator.Control; }
		}

		public override Size RecalcSize()
		{
			this.separator.Owner = this.Owner;
			return this.separator.RecalcSize();
		}

		public override void ResizeContent(Size size)
		{
			this.separator.ResizeContent(size);
		}
	}

	/// <summary>
	/// A flat toolbar button: its image and text, highlighted under the mouse, sunken while
	/// pressed or pushed (a command that is on), with an arrow when it drops a menu down.
	/// </summary>
	internal class ToolBoxButton : Control
	{
		#region Fields

		// Size of the images and of the drop-down arrow part
		private const int ImageSize = 16;
		private const int ArrowWidth = 11;

		private bool displayImage = true;
		private bool displayText = false;
		private bool pushed = false;
		private int imageIndex = -1;
		private CoolBarButtonStyle style = CoolBarButtonStyle.Button;

		// Mouse over the button, and the mouse button held on it
		private bool hot = false;
		private bool pressed = false;

		// Set when the mouse went down on the arrow part
		private bool arrowPressed = false;

		#endregion

		#region Events

		/// <summary>
		/// Raised when the arrow part of a drop button is clicked.
		/// </summary>
		internal event EventHandler DropDown;

		#endregion

		public ToolBoxButton()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.Selectable, false);
			this.BackColor = Color.Transparent;
			this.TabStop = false;
		}

		#region Properties

		/// <summary>
		/// Indicates that the button shows its image.
		/// </summary>
		internal bool DisplayImage
		{
			get { return this.displayImage; }
			set
			{
				this.displayImage = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Indicates that the button shows its text.
		/// </summary>
		internal bool DisplayText
		{
			get { return this.displayText; }
			set
			{
				this.displayText = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Indicates that the button shows as pushed: its command is on.
		/// </summary>
		internal bool Pushed
		{
			get { return this.pushed; }
			set
			{
				this.pushed = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Image of the button from the chart's command images, or null.
		/// </summary>
		private Image Image
		{
			get
			{
				CoreToolBoxBar bar = this.Parent as CoreToolBoxBar;
				if(this.imageIndex < 0 || bar == null || bar.OwnerChart == null || this.imageIndex >= bar.OwnerChart.UI.ImageList.Images.Count)
				{
					return null;
				}
				return bar.OwnerChart.UI.ImageList.Images[this.imageIndex];
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the command image at the index of the chart's command images; -1 for none.
		/// </summary>
		internal void SetImage(int imageIndex)
		{
			this.imageIndex = imageIndex;
			this.Invalidate();
		}

		/// <summary>
		/// Sets the button style.
		/// </summary>
		internal void SetStyle(CoolBarButtonStyle style)
		{
			this.style = style;
			this.Invalidate();
		}

		/// <summary>
		/// A new text changes the button's size: the bar lays its buttons out again.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			CoolBar bar = this.Parent as CoolBar;
			if(bar != null)
			{
				bar.RecalcLayout();
			}
		}

		/// <summary>
		/// Size for the image, the text and the arrow; an empty button is as wide as an
		/// image.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			int content = this.displayImage ? ImageSize : 0;
			if(this.displayText && this.Text.Length > 0)
			{
				content += TextRenderer.MeasureText(this.Text, this.Font).Width + 2;
			}
			int width = 7 + Math.Max(ImageSize, content);
			if(this.style != CoolBarButtonStyle.Button)
			{
				width += ArrowWidth;
			}
			return new Size(width, ImageSize + 6);
		}

		/// <summary>
		/// True when the point lies on the arrow part of a drop button.
		/// </summary>
		private bool IsOnArrow(Point point)
		{
			return this.style == CoolBarButtonStyle.DropButton && point.X >= this.Width - ArrowWidth;
		}

		#endregion

		#region Mouse

		protected override void OnMouseEnter(EventArgs e)
		{
			this.hot = true;
			this.Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.hot = false;
			this.pressed = false;
			this.Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				this.pressed = true;
				this.arrowPressed = this.IsOnArrow(e.Location);
				this.Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.pressed = false;
			this.Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// A click on the arrow part drops the menu down; a click elsewhere is the button's
		/// click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if(this.arrowPressed)
			{
				this.arrowPressed = false;
				if(this.DropDown != null)
				{
					this.DropDown(this, EventArgs.Empty);
				}
				return;
			}
			base.OnClick(e);
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			if(this.Enabled && (this.pressed || this.pushed || this.hot))
			{
				Color highlight = SystemColors.Highlight;
				Color fill = (this.pressed || (this.pushed && this.hot)) ? ControlPaint.LightLight(ControlPaint.Light(highlight)) : ControlPaint.LightLight(ControlPaint.LightLight(highlight));
				using(Brush brush = new SolidBrush(fill))
				{
					graphics.FillRectangle(brush, rect);
				}
				using(Pen pen = new Pen(highlight))
				{
					graphics.DrawRectangle(pen, rect);
					if(this.style == CoolBarButtonStyle.DropButton)
					{
						graphics.DrawLine(pen, this.Width - ArrowWidth, 0, this.Width - ArrowWidth, this.Height - 1);
					}
				}
			}

			int x = 3;
			Image image = this.displayImage ? this.Image : null;
			if(image != null)
			{
				int y = (this.Height - ImageSize) / 2;
				if(this.Enabled)
				{
					graphics.DrawImage(image, new Rectangle(x, y, ImageSize, ImageSize));
				}
				else
				{
					ControlPaint.DrawImageDisabled(graphics, image, x, y, Color.Transparent);
				}
			}
			if(this.displayImage)
			{
				x += ImageSize + 2;
			}
			if(this.displayText && this.Text.Length > 0)
			{
				Rectangle textRect = new Rectangle(x, 0, this.Width - x - ((this.style != CoolBarButtonStyle.Button) ? ArrowWidth : 0), this.Height);
				TextRenderer.DrawText(graphics, this.Text, this.Font, textRect, this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
			}
			if(this.style != CoolBarButtonStyle.Button)
			{
				int centerX = this.Width - ArrowWidth / 2 - 1;
				int centerY = this.Height / 2;
				Point[] arrow = { new Point(centerX - 3, centerY - 1), new Point(centerX + 3, centerY - 1), new Point(centerX, centerY + 2) };
				using(Brush brush = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
				{
					graphics.FillPolygon(brush, arrow);
				}
			}
			base.OnPaint(e);
		}

		#endregion
	}

	#endregion
}
