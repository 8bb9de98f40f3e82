namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The property dialog's string helper. The strings that the code keeps hidden stay
	/// hidden: Decode returns its argument unchanged.
	/// </summary>
	internal static class EncodedStrings
	{
		/// <summary>
		/// Returns the string as it is given.
		/// </summary>
		internal static string Decode(string text)
		{
			return text;
		}
	}
}
