using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl.Commands
{
	#region CommandSpacer
	/// <summary>
	/// Descendant of <see cref="CommandSeparator"/> customizing the look of the command icon.
	/// </summary>
	internal class CommandSpacer : CommandSeparator
	{
		internal CommandSpacer() : base( ChartCommandType.Spacer )
		{
		}
		
		/// <summary>
		/// Overrides the separator icon with only the frame, leaving an empty 16x16 square.
		/// </summary>
		protected internal override Bitmap GenerateImage()
		{
			Bitmap img = new Bitmap(16,16);
			using (Graphics g = Graphics.FromImage(img))
			{
				Rectangle bounds = new Rectangle ( new Point(0,0), img.Size );
				// draw the area of the image
				bounds.Width -=1;
				// Width and height drop to 15 so the frame's right and bottom edges stay inside
				// the bitmap.
				bounds.Height -=1;
				g.DrawRectangle(Pens.Gainsboro,bounds);
			}
			return img;
		}
	}
	#endregion
}
