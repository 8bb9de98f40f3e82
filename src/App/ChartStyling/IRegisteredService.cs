namespace App.ChartStyling
{
	/// <summary>
	/// Marks the provider types that a ServiceLocator registers under a service name.
	/// </summary>
	internal interface IRegisteredService
	{
	}
}
