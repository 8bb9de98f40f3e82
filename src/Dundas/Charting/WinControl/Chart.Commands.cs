using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Members of the chart that its commands use: printing and the default cursor (the
	/// default legend is in Chart.Dialog.cs).
	/// </summary>
	public partial class Chart
	{
		#region Fields

		private PrintingManager printing = null;

		#endregion

		#region Properties

		/// <summary>
		/// Prints the chart, with or without the print dialog, and shows its print preview.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), SerializationVisibility(SerializationVisibility.Hidden)]
		public PrintingManager Printing
		{
			get
			{
				if(this.printing == null)
				{
					this.printing = new PrintingManager(this);
				}
				return this.printing;
			}
		}

		/// <summary>
		/// Cursor that the chart shows where no element sets another.
		/// </summary>
		internal System.Windows.Forms.Cursor defaultCursor
		{
			get { return this.DefaultCursor; }
		}

		#endregion
	}
}
