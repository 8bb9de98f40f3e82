using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An image kept in the chart under a name; chart elements name it instead of a file.
	/// </summary>
	public class NamedImage
	{
		private string name = string.Empty;
		private Image image = null;

		public NamedImage()
		{
		}

		public NamedImage(string name, Image image)
		{
			this.name = name;
			this.image = image;
		}

		[Description("Image name.")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[Description("The image.")]
		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}
	}

	/// <summary>
	/// Named images of the chart.
	/// </summary>
	public class NamedImagesCollection : CollectionBase
	{
		public NamedImage this[int index]
		{
			get { return (NamedImage)this.List[index]; }
			set { this.List[index] = value; }
		}

		public int Add(NamedImage image)
		{
			return this.List.Add(image);
		}
	}
}
