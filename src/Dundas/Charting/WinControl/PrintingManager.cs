using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Prints the chart: a page with the chart's picture, fitted into the page's margins, to
	/// the default printer or one chosen in the print dialog, or shown in a preview window.
	/// </summary>
	public class PrintingManager
	{
		#region Fields

		// Chart that is printed
		private Chart chart;

		// Document of the chart's page, made when it is first asked for
		private PrintDocument printDocument = null;

		#endregion

		#region Constructor

		/// <summary>
		/// Printing of the chart.
		/// </summary>
		internal PrintingManager(Chart chart)
		{
			this.chart = chart;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Document that prints the chart's page; its printer and page settings are the ones
		/// that printing uses.
		/// </summary>
		public PrintDocument PrintDocument
		{
			get
			{
				if(this.printDocument == null)
				{
					this.printDocument = new PrintDocument();
					this.printDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
				}
				return this.printDocument;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Prints the chart's page to the document's printer; with the print dialog the user
		/// chooses the printer first, and nothing is printed when the dialog is cancelled.
		/// </summary>
		public void Print(bool showPrintDialog)
		{
			if(showPrintDialog)
			{
				using(PrintDialog dialog = new PrintDialog())
				{
					dialog.Document = this.PrintDocument;
					dialog.UseEXDialog = true;
					if(dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
				}
			}
			this.PrintDocument.Print();
		}

		/// <summary>
		/// Shows the chart's page in a print preview window.
		/// </summary>
		public void PrintPreview()
		{
			using(PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = this.PrintDocument;
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Paints the chart on the page: scaled to fit inside the margins, keeping its
		/// proportions, in the top left corner of the margins; the toolbar is left out. The
		/// chart is painted into a picture of twice the page's resolution (200 dots an inch),
		/// which goes on the page, since libgdiplus prints no text laid out in a rectangle.
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle margins = e.MarginBounds;
			float scale = Math.Min((float)margins.Width / this.chart.Width, (float)margins.Height / this.chart.Height);
			using(Bitmap image = new Bitmap(Math.Max(1, (int)(this.chart.Width * scale * 2)), Math.Max(1, (int)(this.chart.Height * scale * 2))))
			{
				using(Graphics graphics = Graphics.FromImage(image))
				{
					graphics.ScaleTransform(scale * 2, scale * 2);
					this.chart.isPrinting = true;
					try
					{
						this.chart.Paint(graphics, false);
					}
					finally
					{
						this.chart.isPrinting = false;
					}
				}
				e.Graphics.DrawImage(image, new RectangleF(margins.X, margins.Y, image.Width / 2F, image.Height / 2F));
			}
			e.HasMorePages = false;
		}

		#endregion
	}
}
