using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart picture's user interface: the toolbar, the context menu and the commands of
	/// the chart UI, the mouse and keys that reach them, the command events and hit testing.
	/// </summary>
	public partial class ChartPicture
	{
		#region User interface fields

		// Toolbar, context menu and commands of the chart
		private ChartUI ui;

		// Cursor of the chart apart from the toolbar's move cursor, which is shown and put
		// back without changing it
		internal System.Windows.Forms.Cursor currentCursor = Cursors.Default;

		// Set while the chart repaints after the toolbar was moved
		internal bool toolbarChanged = false;

		// Set while the chart is printed or saved as an image: the toolbar takes no space then
		internal bool isPrinting = false;
		internal bool isSavingImage = false;

		// Annotations of the chart
		private AnnotationCollection annotations = new AnnotationCollection();

		#endregion

		#region User interface events

		/// <summary>
		/// Raised before a command runs; a handler may cancel it.
		/// </summary>
		[Category("Action"), Description("Raised before a command runs.")]
		public event EventHandler<CommandFiringArgs> CommandFiring;

		/// <summary>
		/// Raised after a command has run. The application carries out its UserDefined
		/// commands here.
		/// </summary>
		[Category("Action"), Description("Raised after a command has run.")]
		public event EventHandler<CommandFiredArgs> CommandFired;

		#endregion

		#region User interface properties

		/// <summary>
		/// Toolbar, context menu and commands of the chart.
		/// </summary>
		[Category("Chart"), Description("Toolbar, context menu and commands of the chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartUI UI
		{
			get { return this.ui; }
			set
			{
				this.ui = value;
				this.ui.Chart = this;
			}
		}

		/// <summary>
		/// Annotations of the chart.
		/// </summary>
		[Category("Chart"), Description("Annotations of the chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AnnotationCollection Annotations
		{
			get { return this.annotations; }
		}

		/// <summary>
		/// True while the chart is edited in a designer.
		/// </summary>
		internal bool IsDesignMode
		{
			get { return this.DesignMode || this.common.isDesignMode; }
		}

		#endregion

		#region User interface methods

		/// <summary>
		/// Makes the chart UI of the picture; its toolbar becomes a child control of the chart.
		/// </summary>
		private void CreateUI()
		{
			this.ui = new ChartUI();
			this.ui.Chart = this;
		}

		/// <summary>
		/// Raises the CommandFiring event.
		/// </summary>
		internal void OnCommandFiring(CommandFiringArgs e)
		{
			if(this.CommandFiring != null)
			{
				this.CommandFiring(this, e);
			}
		}

		/// <summary>
		/// Raises the CommandFired event.
		/// </summary>
		internal void OnCommandFired(CommandFiredArgs e)
		{
			if(this.CommandFired != null)
			{
				this.CommandFired(this, e);
			}
		}

		/// <summary>
		/// The chart element at a point in pixels.
		/// </summary>
		public HitTestResult HitTest(int x, int y)
		{
			return this.HitTest(x, y, false);
		}

		/// <summary>
		/// The chart element at a point in pixels: the toolbar, or the element last painted
		/// there. Regions that are not visible are passed over when ignoreTransparent is set.
		/// </summary>
		public HitTestResult HitTest(int x, int y, bool ignoreTransparent)
		{
			HitTestResult result = new HitTestResult();
			Control toolbar = this.ui.Toolbar.ctbControl;
			if(toolbar.Visible && toolbar.Parent == this && toolbar.Bounds.Contains(x, y))
			{
				result.Object = this.ui.Toolbar;
				return result;
			}
			if(this.Width <= 1 || this.Height <= 1)
			{
				return result;
			}
			this.RecordHotRegions();
			PointF point = new PointF(x * 100F / (this.Width - 1), y * 100F / (this.Height - 1));
			System.Collections.ArrayList regions = this.common.HotRegionsList.List;
			for(int index = regions.Count - 1; index >= 0; index--)
			{
				HotRegion region = (HotRegion)regions[index];
				if(ignoreTransparent && !region.IsVisible())
				{
					continue;
				}
				bool hit = (region.Path != null) ? region.Path.IsVisible(point) : region.Bounds.Contains(point);
				if(hit)
				{
					this.FillHitTestResult(result, region);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Fills the result with the element of a hot region and the elements that it belongs
		/// to.
		/// </summary>
		private void FillHitTestResult(HitTestResult result, HotRegion region)
		{
			object element = region.Object;
			object owner = region.GetOwner();
			result.ChartElementType = region.Type;
			result.Object = element;
			result.PointIndex = region.Index;
			Chart chart = this as Chart;
			if(owner is Series)
			{
				result.Series = (Series)owner;
			}
			else if(owner is string && chart != null && region.Type == ChartElementType.DataPoint)
			{
				result.Series = chart.Series[(string)owner];
			}
			result.Axis = (element is Axis) ? (Axis)element : owner as Axis;
			if(element is ChartArea)
			{
				result.ChartArea = (ChartArea)element;
			}
			else if(result.Axis != null)
			{
				result.ChartArea = result.Axis.ParentChartArea;
			}
			else if(result.Series != null)
			{
				foreach(ChartArea area in this.chartAreas)
				{
					if(area.Name == result.Series.ChartArea)
					{
						result.ChartArea = area;
					}
				}
			}
		}

		/// <summary>
		/// Handles a mouse press on the chart or on the toolbar (in chart coordinates): hit
		/// testing, the context menu, commands waiting for a click, the toolbar's move grip and
		/// the placement of annotations.
		/// </summary>
		internal void ForwardMouseDown(MouseEventArgs e)
		{
			this.OnMouseDown(e);
		}

		/// <summary>
		/// Handles a mouse move on the chart or on the toolbar (in chart coordinates).
		/// </summary>
		internal void ForwardMouseMove(MouseEventArgs e)
		{
			this.OnMouseMove(e);
		}

		/// <summary>
		/// Handles a mouse release on the chart or on the toolbar (in chart coordinates).
		/// </summary>
		internal void ForwardMouseUp(MouseEventArgs e)
		{
			this.OnMouseUp(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			bool resetShiftState = false;
			if(this is Chart)
			{
				this.ui.Toolbar.OnMouseDown((Chart)this, e, ref resetShiftState);
				((Chart)this).SelectionManager.HandleMouseSelection(this, e, ref resetShiftState);
			}
			// After the chart UI, whose click may have begun an annotation's placement: a
			// press outside the toolbar goes to the annotation being placed
			if(this.ui.hitTestResult.Object != this.ui.Toolbar)
			{
				this.annotations.OnMouseDown(e);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			this.annotations.OnMouseMove(e);
			base.OnMouseMove(e);
			if(this is Chart)
			{
				this.ui.Toolbar.OnMouseMove((Chart)this, e);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.annotations.OnMouseUp(e);
			base.OnMouseUp(e);
			if(this is Chart)
			{
				this.ui.Toolbar.OnMouseUp((Chart)this, e);
			}
		}

		/// <summary>
		/// Remembers the cursor that the chart shows.
		/// </summary>
		protected override void OnCursorChanged(EventArgs e)
		{
			this.currentCursor = this.Cursor;
			base.OnCursorChanged(e);
		}

		/// <summary>
		/// Runs the command whose shortcut the keys are.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(this.ui.HandleShortcuts(keyData))
			{
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Tells the designer that the chart changed, so that a toolbar moved with the mouse
		/// is kept.
		/// </summary>
		internal void NotifyChanged()
		{
			IComponentChangeService changeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			if(changeService != null)
			{
				changeService.OnComponentChanged(this, null, null, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && this.ui != null)
			{
				this.ui.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
