using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using App.ChartStyling;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart control: put it on a form, add chart areas, series of points, legends and
	/// titles, and it paints them.
	/// </summary>
	[ToolboxItem(true), Description("Chart control."), Designer(typeof(Dundas.Charting.WinControl.Design.WinChartDesigner))]
	public partial class Chart : ChartImage
	{
		#region Fields

		// Service container of the chart: the chart, its picture and registries
		internal IServiceContainer serviceContainer;

		private SeriesCollection series;
		private DataManipulator dataManipulator;

		// Set when the axes need their scale calculated again
		internal bool requiresRecalculation = true;

		// Running animation of the chart; none runs in this version
		internal ChartAnimation currentAnimation = null;

		private ChartColorPalette palette = ChartColorPalette.Default;
		private NamedImagesCollection images = new NamedImagesCollection();
		private SelectionManagerExtended selectionManager;

		#endregion

		#region Events

		/// <summary>
		/// Raised for each data point label after it is formatted; a handler may change its text.
		/// </summary>
		[Category("Appearance"), Description("Raised after a data point label is formatted.")]
		public event EventHandler<DataPointLabelTextEventArgs> DataPointLabelText;

		#endregion

		#region Constructor

		public Chart() : base(new ServiceContainer())
		{
			this.serviceContainer = this.common.container;
			this.serviceContainer.AddService(typeof(Chart), this);
			this.serviceContainer.AddService(typeof(ChartImage), this);
			this.serviceContainer.AddService(typeof(ChartPicture), this);
			this.serviceContainer.AddService(typeof(ChartTypeRegistry), new ChartTypeRegistry());
			this.serviceContainer.AddService(typeof(CustomAttributeRegistry), new CustomAttributeRegistry());
			this.serviceContainer.AddService(typeof(ImageProvider), new ImageProvider(this.serviceContainer));
			this.serviceContainer.AddService(typeof(Utilities.KeywordsRegistry), new Utilities.KeywordsRegistry());
			this.series = new SeriesCollection(this.serviceContainer);
			this.selectionManager = new SelectionManagerExtended(this.serviceContainer);
			this.dataManipulator = new DataManipulator(this);
		}

		#endregion

		#region Properties

		[Category("Chart"), Description("Series collection."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SeriesCollection Series
		{
			get { return this.series; }
		}

		/// <summary>
		/// Data manipulation of the series: data sets of their points.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataManipulator DataManipulator
		{
			get { return this.dataManipulator; }
		}

		/// <summary>
		/// Selection of chart elements with the mouse: on with EnableSelection; a click selects
		/// the element under the mouse, marks it and raises SelectObject.
		/// </summary>
		[Category("Behavior"), Description("Selection of chart elements with the mouse."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SelectionManagerExtended SelectionManager
		{
			get { return this.selectionManager; }
		}

		[Category("Appearance"), Description("Images kept in the chart under names."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NamedImagesCollection Images
		{
			get { return this.images; }
		}

		[Category("Appearance"), DefaultValue(ChartColorPalette.Default), Description("Palette that colors the series that set no color.")]
		public ChartColorPalette Palette
		{
			get { return this.palette; }
			set
			{
				this.palette = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Saves the chart picture to a file in an image format.
		/// </summary>
		public void SaveAsImage(string imageFileName, ChartImageFormat format)
		{
			using(FileStream stream = new FileStream(imageFileName, FileMode.Create))
			{
				this.SaveAsImage(stream, format);
			}
		}

		/// <summary>
		/// Saves the chart picture to a stream in an image format; EMF and EMF+ are written as
		/// metafiles, SVG as an SVG document, the others as a bitmap.
		/// </summary>
		public void SaveAsImage(Stream imageStream, ChartImageFormat format)
		{
			if(format == ChartImageFormat.Emf || format == ChartImageFormat.EmfPlus)
			{
				this.SaveIntoMetafile(imageStream, (format == ChartImageFormat.Emf) ? EmfType.EmfOnly : EmfType.EmfPlusOnly);
				return;
			}
			if(format == ChartImageFormat.Svg)
			{
				System.Xml.XmlTextWriter svgWriter = new System.Xml.XmlTextWriter(imageStream, new System.Text.UTF8Encoding(false));
				this.GetSvgImage(svgWriter, string.Empty, false, false);
				return;
			}
			ImageFormat imageFormat = (format == ChartImageFormat.Jpeg) ? ImageFormat.Jpeg : (format == ChartImageFormat.Bmp) ? ImageFormat.Bmp : (format == ChartImageFormat.Gif) ? ImageFormat.Gif : (format == ChartImageFormat.Tiff) ? ImageFormat.Tiff : ImageFormat.Png;
			using(Bitmap image = this.GetImage())
			{
				if(format == ChartImageFormat.Jpeg && this.Compression > 0)
				{
					ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), delegate(ImageCodecInfo info) { return info.FormatID == ImageFormat.Jpeg.Guid; });
					using(EncoderParameters parameters = new EncoderParameters(1))
					{
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L - this.Compression);
						image.Save(imageStream, codec, parameters);
					}
					return;
				}
				image.Save(imageStream, imageFormat);
			}
		}

		/// <summary>
		/// Loader of the images that chart elements name.
		/// </summary>
		internal ImageProvider GetImageProvider()
		{
			return (ImageProvider)this.serviceContainer.GetService(typeof(ImageProvider));
		}

		/// <summary>
		/// Raises the pre-paint event for a series.
		/// </summary>
		internal void CallOnPrePaint(Series series, ChartPaintEventArgs e)
		{
			this.OnPrePaint(series, e);
		}

		/// <summary>
		/// Raises the post-paint event for a series.
		/// </summary>
		internal void CallOnPostPaint(Series series, ChartPaintEventArgs e)
		{
			this.OnPostPaint(series, e);
		}

		/// <summary>
		/// Painter of a chart type, by the type's name.
		/// </summary>
		internal IChartType GetChartType(string chartTypeName)
		{
			return this.common.ChartTypeRegistry.GetChartType(chartTypeName);
		}

		/// <summary>
		/// The chart renders into a window; web rendering is never active.
		/// </summary>
		internal bool is_active_web_rendering()
		{
			return false;
		}

		/// <summary>
		/// True when a handler of the data point label text event is attached.
		/// </summary>
		internal bool HasDataPointLabelTextHandler()
		{
			return this.DataPointLabelText != null;
		}

		/// <summary>
		/// Raises the data point label text event.
		/// </summary>
		internal void OnDataPointLabelText(DataPointLabelTextEventArgs e)
		{
			if(this.DataPointLabelText != null)
			{
				this.DataPointLabelText(this, e);
			}
		}

		/// <summary>
		/// Paints the chart picture.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			this.Paint(e.Graphics, false);
			this.selectionManager.DrawSelection(e.Graphics);
			base.OnPaint(e);
		}

		/// <summary>
		/// Makes a series for each value of the group member of the data source and fills it
		/// with the points of the rows that have that value.
		/// </summary>
		public void BindGroupedData(IEnumerable dataSource, string groupMember, string xValueMember, string yValueMembers, string otherFields, PointsSortOrder sortingOrder)
		{
			this.BindGroupedSeries(dataSource, groupMember, xValueMember, yValueMembers, otherFields, true, sortingOrder);
		}

		/// <summary>
		/// Makes a series for each member of the data source (but the X value member) and fills
		/// it with the member's values.
		/// </summary>
		public void BindTable(IEnumerable dataSource, string xValueMember)
		{
			this.BindSeriesByMembers(dataSource, xValueMember);
		}

		#endregion

		#region Design-time

		// Finder of the chart's first title
		private TitleManager titleManager = null;

		/// <summary>
		/// Finder of the chart's first title.
		/// </summary>
		internal TitleManager TitleManager
		{
			get
			{
				if(this.titleManager == null)
				{
					this.titleManager = new TitleManager(this);
				}
				return this.titleManager;
			}
		}

		#endregion
	}

	/// <summary>
	/// State of a running chart animation.
	/// </summary>
	internal class ChartAnimation
	{
		// Set when the data point positions of the animation must be calculated again
		internal bool recalculateDataPointPositions = true;
	}

	/// <summary>
	/// Arguments of the data point label text event: the formatted text, which a handler may
	/// change, and the point.
	/// </summary>
	public class DataPointLabelTextEventArgs : EventArgs
	{
		private string text;
		private DataPoint dataPoint;

		public DataPointLabelTextEventArgs(string text, DataPoint dataPoint)
		{
			this.text = text;
			this.dataPoint = dataPoint;
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public DataPoint DataPoint
		{
			get { return this.dataPoint; }
		}
	}
}
