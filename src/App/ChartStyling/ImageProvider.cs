/*
 * Resolves an image name to an Image by trying, in order, the named images of the chart control in
 * the service container, a case-insensitive cache, assembly resources, a URI download and finally
 * a file path, and throws when all of these fail. The constructor requires the container,
 * GetService serves only this instance, and Dispose disposes every cached image and drops the
 * cache, so cached images must not be used after disposal.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Net;
using System.ComponentModel.Design;

namespace App.ChartStyling
{
	internal class ImageProvider : IDisposable, IServiceProvider
	{		private Hashtable _imageCache;
		private IServiceContainer _serviceContainer;
		private ImageProvider()
		{
		}
		public ImageProvider(IServiceContainer container)
		{
			if (container == null)
			{
				throw new ArgumentNullException(StringDecoder.Decode("ᒲᓖᓊᓐᓎᒵᓘᓊᓍᓎᓛᒉᒖᒉᒿᓊᓕᓒᓍᒉᒼᓎᓛᓟᓒᓌᓎᒉᒬᓘᓗᓝᓊᓒᓗᓎᓛᒉᓘᓋᓓᓎᓌᓝᒉᓖᓞᓜᓝᒉᓋᓎᒉᓙᓛᓘᓟᓒᓍᓎᓍ"));
			}
			this._serviceContainer = container;
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public object GetService(Type serviceType)
		{
			// Only requests for this exact type are served; any other type throws rather than
			// returning null.
			if (serviceType == typeof(ImageProvider))
			{
				return this;
			}
			throw new ArgumentException(StringDecoder.Decode("ᒲᓖᓊᓐᓎᒵᓘᓊᓍᓎᓛᒉᒖᒉᒲᓖᓊᓐᓎᒉᓕᓘᓊᓍᓎᓛᒉᓍᓘᒉᓗᓘᓝᒉᓙᓛᓘᓟᓒᓍᓎᒉᓜᓎᓛᓟᓒᓌᓎᒉᓘᓏᒉᓝᓢᓙᓎᒣᒉ") + serviceType.ToString());
		}
		
		public void Dispose()
		{
			if (this._imageCache != null)
			{
				foreach (DictionaryEntry dictionaryEntry in this._imageCache)
				{
					((Image)dictionaryEntry.Value).Dispose();
				}
				this._imageCache = null;
				GC.SuppressFinalize(this);
			}
		}
		public Image GetImage(string name)
		{
			return this.GetImage(name, true);
		}
		public Image GetImage(string name, bool saveToCache)
		{
			Image image = null;
			// Chart images match by exact, case-sensitive name and are returned without being
			// cached.
			if (this._serviceContainer != null)
			{
				Dundas.Charting.WinControl.Chart chart = (Dundas.Charting.WinControl.Chart)this._serviceContainer.GetService(typeof(Dundas.Charting.WinControl.Chart));
				if (chart != null)
				{
					foreach (Dundas.Charting.WinControl.NamedImage namedImage in chart.Images)
					{
						if (namedImage.Name == name)
						{
							return namedImage.Image;
						}
					}
				}
			}
			if (this._imageCache == null)
			{
				this._imageCache = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
			}
			if (this._imageCache.Contains(name))
			{
				image = (Image)this._imageCache[name];
			}
			if (image == null)
			{
				try
				{
					// A two-character separator splits the name into a resource base name and key
					// in the executing assembly; a separator at index 0 is ignored because num
					// must be positive.
					int num = name.IndexOf(StringDecoder.Decode("ᒣᒣ"));
					if (num > 0)
					{
						string basename = name.Substring(0, num);
						string resourceName = name.Substring(num + 2);
						ResourceManager resourceManager = new ResourceManager(basename, Assembly.GetExecutingAssembly());
						image = (Image)resourceManager.GetObject(resourceName);
					}
					else
					{
						// A name such as C:\pic.png has ':' at index 1, so it is first tried as
						// resource base C with key \pic.png in the entry assembly; if that fails,
						// the URI and file steps still run.
						num = name.IndexOf(':');
						if (num > 0)
						{
							string baseName = name.Substring(0, num);
							string resourceName = name.Substring(num + 1);
							ResourceManager resourceManager = new ResourceManager(baseName, Assembly.GetEntryAssembly());
							image = (Image)resourceManager.GetObject(resourceName);
						}
						else
						{
							Assembly entryAssembly = Assembly.GetEntryAssembly();
							if (entryAssembly != null)
							{
								// Each type of the entry assembly is tried as a resource owner
								// until one yields the image; per-type failures are swallowed so
								// the scan continues.
								Type[] types = entryAssembly.GetTypes();
								foreach (Type type in types)
								{
									ResourceManager resourceManager = new ResourceManager(type);
									try
									{
										image = (Image)resourceManager.GetObject(name);
									}
									catch (Exception)
									{
									}
									if (image != null)
									{
										break;
									}
								}
							}//if (entryAssembly != null)
						}
					}
				}
				catch (Exception)
				{
				}
			}
			if (image == null)
			{
				Uri uri = null;
				try
				{
					// Names that do not parse as absolute URIs leave uri null and skip the
					// download.
					uri = new Uri(name);
				} 
				catch (Exception)
				{
				}
				if (uri != null)
				{
					try
					{
						WebRequest webRequest = WebRequest.Create(uri);
						image = Image.FromStream(webRequest.GetResponse().GetResponseStream());
					}
					catch (Exception)
					{
					}
				}
			}
			if (image == null)
			{
				image = this.LoadFromFile(name);
			}
			if (image == null)
			{
				throw new ArgumentException(StringDecoder.Decode("ᒲᓖᓊᓐᓎᒵᓘᓊᓍᓎᓛᒉᒖᒉᒬᓊᓗᒐᓝᒉᓕᓘᓊᓍᒉᓒᓖᓊᓐᓎᒉᓏᓛᓘᓖᒉᓝᓑᓒᓜᒉᓕᓘᓌᓊᓝᓒᓘᓗᒣᒉ") + name);
			}
			// Only successful loads are stored, so a missing image is searched for again on every
			// call.
			if (saveToCache)
			{
				this._imageCache[name] = image;
			}
			return image;
		}
		private Image LoadFromFile(string name)
		{
			Image result;
			try
			{
				result = Image.FromFile(name);
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
	}
}
