using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.ToolBox
{
	#region Cool Bar class

	/// <summary>
	/// A bar of items (buttons, separators, combo boxes) laid out from left to right in a
	/// slot of a dock.
	/// </summary>
	[Description("Cool Bar class")]
	internal class CoolBar : Control
	{
		#region Fields

		// Space around the items in pixels
		private const int Padding = 2;

		// Items of the bar
		private CoolBarItemCollection items;

		// Slot that holds the bar
		private CoolBarSlot owner = null;

		// Location of the bar in its slot that the user chose
		private Point desiredLocation = Point.Empty;

		// Background drawn as a gradient of the back color
		private bool enableGradient = false;

		// Tooltips of the items
		private ToolTip toolTipHandler = new ToolTip();

		#endregion

		#region Constructor

		public CoolBar()
		{
			this.items = new CoolBarItemCollection(this);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.Selectable, false);
			this.TabStop = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Items of the bar.
		/// </summary>
		[Browsable(false)]
		public IList Items
		{
			get { return this.items; }
		}

		/// <summary>
		/// Slot that holds the bar.
		/// </summary>
		[Browsable(false)]
		public CoolBarSlot Owner
		{
			get { return this.owner; }
			set { this.owner = value; }
		}

		/// <summary>
		/// Location of the bar in its slot; the slot keeps the bar inside its width.
		/// </summary>
		[Browsable(false)]
		public Point DesiredLocation
		{
			get { return this.desiredLocation; }
			set
			{
				this.desiredLocation = value;
				if(this.owner != null)
				{
					this.owner.ResizeContent(this.owner.Bounds);
				}
			}
		}

		/// <summary>
		/// Indicates that the background is drawn as a gradient of the back color.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableGradient
		{
			get { return this.enableGradient; }
			set
			{
				this.enableGradient = value;
				this.Invalidate(true);
			}
		}

		/// <summary>
		/// Tooltips of the items.
		/// </summary>
		[Browsable(false)]
		public ToolTip ToolTipHandler
		{
			get { return this.toolTipHandler; }
		}

		#endregion

		#region Layout

		/// <summary>
		/// Size that the items need side by side.
		/// </summary>
		public Size RecalcSize()
		{
			int width = Padding;
			int height = 0;
			foreach(CoolBarItem item in this.items)
			{
				Size size = item.RecalcSize();
				width += size.Width;
				height = Math.Max(height, size.Height);
			}
			return new Size(width + Padding, height + 2 * Padding);
		}

		/// <summary>
		/// Sizes the bar to its items, places them, and lays out the dock of the bar again.
		/// </summary>
		public void RecalcLayout()
		{
			Size size = this.RecalcSize();
			this.Size = size;
			int x = Padding;
			foreach(CoolBarItem item in this.items)
			{
				Size itemSize = item.RecalcSize();
				item.ResizeContent(itemSize);
				item.Control.Location = new Point(x, (size.Height - itemSize.Height) / 2);
				x += itemSize.Width;
			}
			if(this.owner != null && this.owner.Owner != null)
			{
				this.owner.Owner.RecalcLayout();
			}
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;
			if(rect.Width <= 0 || rect.Height <= 0)
			{
				return;
			}
			if(this.enableGradient)
			{
				using(Brush brush = new LinearGradientBrush(rect, ColorBuilder.BuildColor(this.BackColor, 1.3), ColorBuilder.BuildColor(this.BackColor, 0.5), 90f))
				{
					e.Graphics.FillRectangle(brush, rect);
				}
			}
			else
			{
				using(Brush brush = new SolidBrush(this.BackColor))
				{
					e.Graphics.FillRectangle(brush, rect);
				}
			}
			base.OnPaint(e);
		}

		#endregion

		#region Items collection

		/// <summary>
		/// Items of a bar: an item added shows its control in the bar.
		/// </summary>
		private class CoolBarItemCollection : CollectionBase
		{
			private CoolBar bar;

			internal CoolBarItemCollection(CoolBar bar)
			{
				this.bar = bar;
			}

			protected override void OnInsertComplete(int index, object value)
			{
				CoolBarItem item = (CoolBarItem)value;
				item.Owner = this.bar;
				this.bar.Controls.Add(item.Control);
				this.bar.Controls.SetChildIndex(item.Control, index);
				this.bar.RecalcLayout();
			}

			protected override void OnRemoveComplete(int index, object value)
			{
				CoolBarItem item = (CoolBarItem)value;
				this.bar.Controls.Remove(item.Control);
				item.Owner = null;
				this.bar.RecalcLayout();
			}

			protected override void OnClear()
			{
				foreach(CoolBarItem item in this.InnerList)
				{
					this.bar.Controls.Remove(item.Control);
					item.Owner = null;
				}
			}

			protected override void OnClearComplete()
			{
				this.bar.RecalcLayout();
			}
		}

		#endregion
	}

	#endregion

	#region Cool Bar Slot class

	/// <summary>
	/// A row of a dock that holds bars side by side.
	/// </summary>
	[Description("Cool Bar Slot class")]
	internal class CoolBarSlot : Control
	{
		// Dock that holds the slot
		private CoolBarDock owner = null;

		// Bars of the slot
		private CoolBarCollection bars;

		// Size that the slot's bars need
		private Size desiredSize = Size.Empty;

		public CoolBarSlot()
		{
			this.bars = new CoolBarCollection(this);
			this.SetStyle(ControlStyles.Selectable, false);
			this.TabStop = false;
		}

		/// <summary>
		/// Dock that holds the slot.
		/// </summary>
		[Browsable(false)]
		public CoolBarDock Owner
		{
			get { return this.owner; }
			set { this.owner = value; }
		}

		/// <summary>
		/// Bars of the slot.
		/// </summary>
		[Browsable(false)]
		public IList Bars
		{
			get { return this.bars; }
		}

		/// <summary>
		/// Size that the slot's bars need: the width of the slot and the height of its
		/// tallest bar.
		/// </summary>
		[Browsable(false)]
		public Size DesiredSize
		{
			get { return this.desiredSize; }
		}

		/// <summary>
		/// Calculates the size that the slot's bars need.
		/// </summary>
		public void RecalcSize()
		{
			int height = 0;
			foreach(CoolBar bar in this.bars)
			{
				height = Math.Max(height, bar.RecalcSize().Height);
			}
			this.desiredSize = new Size(this.Width, height);
		}

		/// <summary>
		/// Places the slot and its bars: each bar at its desired place, kept inside the slot.
		/// </summary>
		public void ResizeContent(Rectangle bounds)
		{
			this.Bounds = bounds;
			foreach(CoolBar bar in this.bars)
			{
				Size size = bar.RecalcSize();
				int x = Math.Max(0, Math.Min(bar.DesiredLocation.X, bounds.Width - size.Width));
				bar.Bounds = new Rectangle(new Point(x, 0), size);
			}
		}

		/// <summary>
		/// Puts the bar last among the slot's bars, so that it is drawn over the others.
		/// </summary>
		public void MoveBarToEndOfDrawingOrder(CoolBar bar)
		{
			this.bars.MoveToEnd(bar);
			this.Controls.SetChildIndex(bar, 0);
		}

		/// <summary>
		/// Bars of a slot: a bar added shows in the slot.
		/// </summary>
		private class CoolBarCollection : CollectionBase
		{
			private CoolBarSlot slot;

			internal CoolBarCollection(CoolBarSlot slot)
			{
				this.slot = slot;
			}

			internal void MoveToEnd(CoolBar bar)
			{
				this.InnerList.Remove(bar);
				this.InnerList.Add(bar);
			}

			protected override void OnInsertComplete(int index, object value)
			{
				CoolBar bar = (CoolBar)value;
				bar.Owner = this.slot;
				this.slot.Controls.Add(bar);
			}

			protected override void OnRemoveComplete(int index, object value)
			{
				CoolBar bar = (CoolBar)value;
				this.slot.Controls.Remove(bar);
				bar.Owner = null;
			}
		}
	}

	#endregion

	#region Cool Bar Slot Collection class

	/// <summary>
	/// Slots of a dock, from top to bottom: a slot added shows in the dock.
	/// </summary>
	[Description("Cool Bar Slot Collection class")]
	internal class CoolBarSlotCollection : CollectionBase
	{
		// Dock of the slots
		private CoolBarDock dock;

		internal CoolBarSlotCollection(CoolBarDock dock)
		{
			this.dock = dock;
		}

		/// <summary>
		/// The slot at the index.
		/// </summary>
		public CoolBarSlot this[int index]
		{
			get { return (CoolBarSlot)this.List[index]; }
		}

		public void Add(CoolBarSlot slot)
		{
			this.List.Add(slot);
		}

		public void Insert(int index, CoolBarSlot slot)
		{
			this.List.Insert(index, slot);
		}

		public void Remove(CoolBarSlot slot)
		{
			this.List.Remove(slot);
		}

		public int IndexOf(CoolBarSlot slot)
		{
			return this.List.IndexOf(slot);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			CoolBarSlot slot = (CoolBarSlot)value;
			slot.Owner = this.dock;
			this.dock.Controls.Add(slot);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			CoolBarSlot slot = (CoolBarSlot)value;
			this.dock.Controls.Remove(slot);
			slot.Owner = null;
		}
	}

	#endregion
}
