using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Dundas.Charting.WinControl.Utilities;


namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Surface name used in both XYZ and SmartLabels classes.
	/// </summary>
	[Flags]
	public enum SurfaceName
	{		
		/// <summary>
		/// Each surface is a distinct power of two, so several surfaces can be combined and tested
		/// with bitwise operators.
		/// </summary>
		Front = 1,
		Back = 2, 
		Left = 4, 
		Right = 8, 
		Top = 16, 
		Bottom = 32, 
	}
	/// <summary>
	/// TickMark style enumeration used for axis tick marks.
	/// </summary>
	public enum TickMarkStyle
	{		
		/// <summary>
		/// None is the default value of the enumeration, so an unset tick mark style draws no tick
		/// marks.
		/// </summary>
		None,
		Outside,
		Inside,
		Cross 
	}
	/// <summary>
	/// Specifies the text anti aliasesing quality.
	/// </summary>
	public enum TextAntiAliasingQuality
	{		
		/// <summary>
		/// Normal is value zero and is therefore the default quality.
		/// </summary>
		Normal,
		High, 
		SystemDefault, 
	}
	/// <summary>
	/// Text Style.
	/// </summary>
	public enum TextStyle
	{		
		/// <summary>
		/// Default is value zero, so plain text drawing applies when no style is chosen.
		/// </summary>
		Default,
		Shadow,
		Emboss,
		Embed,
		Frame, 
	}
}
