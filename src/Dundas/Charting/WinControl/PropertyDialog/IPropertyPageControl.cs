using System;
using Dundas.Charting.WinControl.PropertyDialog;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A page of the chart's property dialog: it shows the values of the chart elements that
	/// the dialog edits and writes the changed ones back to them.
	/// </summary>
	internal interface IPropertyPageControl
	{
		/// <summary>
		/// Gives the page the chart and the elements that the dialog edits (a null element
		/// stands for the chart); the page shows their current values.
		/// </summary>
		/// <param name="parentForm">Property dialog that holds the page.</param>
		/// <param name="chart">Chart of the elements.</param>
		/// <param name="context">Elements that the dialog edits.</param>
		void SetContext(PropertyDialogForm parentForm, Chart chart, object[] context);

		/// <summary>
		/// Writes the values changed on the page to the elements.
		/// </summary>
		void ApplyChanges();

		/// <summary>
		/// Tells the page that its tab was selected.
		/// </summary>
		/// <param name="parentForm">Property dialog that holds the page.</param>
		void PropertiesSelected(PropertyDialogForm parentForm);
	}
}
