using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// A special command stands for a separator between other commands.
	/// </summary>
	internal class CommandSeparator: CommandExecutor,ICommandSupplyImage
	{
		#region Fields

		/// <summary>
		/// Cached image.
		/// </summary>
		Image cacheImage = null;

		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		internal CommandSeparator():base(ChartCommandType.Separator)
		{
		}

		/// <summary>
		/// Lets descendants such as the spacer reuse the separator's image caching under their own
		/// command type.
		/// </summary>
		internal CommandSeparator( ChartCommandType type):base(type)
		{
		}

		/// <summary>
		/// Draws a 16x16 icon: a light gray 2-pixel vertical bar in the middle, inside a one-pixel
		/// Gainsboro frame.
		/// </summary>
		protected internal virtual Bitmap GenerateImage()
		{
			// set the image
			Bitmap img = new Bitmap(16,16);

			// grab the image's graphics to draw on the image
			using (Graphics g = Graphics.FromImage(img))
			{
				// draw the area of the image,+current width area of the image
				Rectangle bounds = new Rectangle ( new Point(0,0), img.Size );
				Rectangle newArea = bounds ;

				// Moves the full-size rectangle right by 16/2-1 = 7, so the 2-pixel bar covers
				// columns 7 and 8, the centre of the icon.
				newArea.Offset( (newArea.Width)/2-1 , 0 );
				newArea.Width = 2;				

				// DrawRectangle paints one pixel past its width and height, so shrinking to 15x15
				// keeps the frame inside the 16x16 bitmap.
				bounds.Width -=1;
				bounds.Height -=1;

				// fill the new rectangle area with a region color lightgray
				g.FillRectangle(Brushes.LightGray, newArea);
				g.DrawRectangle(Pens.Gainsboro,bounds);

			}

			// return the new image we designed			
			return img;
		}

		#region Helper Methods

        /// <summary>
        /// Gets image name.
        /// </summary>
        /// <returns>Image name string.</returns>
		protected override string GetImageName()
		{
			string name = base.GetImageName();
			// Falls back to a name built from the command type, so separator and spacer images get
			// distinct names when the base supplies none.
			if(name == String.Empty)
			{
				name = "$$$" + type.ToString();
			}
			return name;
		}

		#endregion

		#region ICommandSupplyImage Members

        /// <summary>
        /// Get management image.
        /// </summary>
        /// <returns>Return image.</returns>
		System.Drawing.Image Dundas.Charting.WinControl.Commands.ICommandSupplyImage.GetImage()
		{
			// The image is drawn once per instance and then reused; callers receive the same Image
			// object each time.
			if(cacheImage == null)
			{
				cacheImage = GenerateImage();
			}
			return cacheImage;
		}
		#endregion
	}
}
