using System;
using System.Collections;
using System.Data;
namespace Dundas.Charting.WinControl.Design
{
	/// <summary>
	/// An interface which must be implemented by an external(!) data 
	/// component wanting to provide data for the design time data binding.
	/// </summary>
	public interface DundasChartDesignerDataProvider
	{	
		/// <summary>
		/// Gets the data source.
		/// </summary>
		object GetDataSource();

		/// <summary>
		/// Gets the data set of the specified source.
		/// </summary>
		IEnumerable GetSourceDataSet(object source);

		/// <summary>
		/// Gets the member names of the specified source.
		/// </summary>
		ArrayList GetDataSourceMemberNames(object source, bool usedForYValue);
	}
	/// <summary>
	/// IChartDataSourceProvider Class
	/// </summary>
	public interface IChartDataSourceProvider
	{		
		/// <summary>
		/// Design time data binding relies on the implementer to build and return the data set.
		/// </summary>
		System.Data.DataSet GetData();		 	
	}
	/// <summary>
	/// Delegate used internally when creating a transaction
	/// </summary>
	public delegate bool TransactedChangeCallback(object context);
}
