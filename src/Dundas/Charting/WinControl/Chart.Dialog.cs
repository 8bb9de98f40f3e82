using System;
using System.ComponentModel;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart's parts for the property dialog and its localization.
	/// </summary>
	public partial class Chart : ISupportInitialize
	{
		#region ISupportInitialize

		/// <summary>
		/// Starts the setting up of the chart by the code that makes it (the property
		/// dialog's sample charts, designer code): its layout is held back until EndInit.
		/// </summary>
		public void BeginInit()
		{
			this.SuspendLayout();
		}

		/// <summary>
		/// Ends the setting up of the chart: it is laid out and painted again.
		/// </summary>
		public void EndInit()
		{
			this.ResumeLayout();
			this.Invalidate();
		}

		#endregion

		#region Property dialog properties

		/// <summary>
		/// The chart's main legend: the first of its legends, or null when it has none.
		/// </summary>
		internal Legend Legend
		{
			get { return (this.Legends.Count > 0) ? this.Legends[0] : null; }
		}

		#endregion

		#region Property dialog methods

		/// <summary>
		/// A service of the chart's service container (the chart type registry, the image
		/// provider, ...), or null.
		/// </summary>
		/// <param name="serviceType">Type of the service.</param>
		/// <returns>The service, or null.</returns>
		internal new object GetService(Type serviceType)
		{
			return this.serviceContainer.GetService(serviceType);
		}

		/// <summary>
		/// True while the chart is edited in a designer: the localization manager then loads
		/// no translation file.
		/// </summary>
		internal bool enableDesignerTranslationInternal
		{
			get { return this.IsDesignMode; }
		}

		#endregion
	}
}
