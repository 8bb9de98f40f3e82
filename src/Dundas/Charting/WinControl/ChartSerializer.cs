using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using App.ChartStyling;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Format in which the chart serializer saves and loads.
	/// </summary>
	public enum SerializationFormat
	{
		Xml,
		Binary
	}

	/// <summary>
	/// Groups of properties that the chart serializer saves, loads and resets.
	/// </summary>
	[Flags]
	public enum SerializationContent
	{
		Default = 1,
		Appearance = 2,
		All = Default | Appearance
	}

	/// <summary>
	/// Saves the chart's settings and data to XML or binary data, loads them back and resets
	/// them to their defaults. The content filters name the properties that take part.
	/// </summary>
	public class ChartSerializer
	{
		#region Fields

		// Properties that make up the appearance of the chart
		private const string appearanceContent = "Chart.BuildNumber, *.Name*, *.Fore*, *.Back*, *.Border*, *.Line*, *.Frame*, *.PageColor*, *.SkinStyle*, *.Palette, *.PaletteCustomColors, *.Font*, *.*Font, *.Color, *.Shadow*, *.MarkerColor, *.MarkerStyle, *.MarkerSize, *.MarkerBorderColor, *.MarkerImage, *.MarkerImageTranspColor, *.LabelBackColor, *.LabelBorder*, *.Enable3D, *.RightAngleAxes, *.Clustered, *.Light, *.Perspective, *.XAngle, *.YAngle, *.PointDepth, *.PointGapDepth, *.WallWidth";

		private Chart chart;
		private SerializationFormat format = SerializationFormat.Xml;
		private SerializationContent content = SerializationContent.Default;
		private SerializationHost serializer = new SmartClientXmlFormatSerializer();

		#endregion

		#region Constructor

		internal ChartSerializer(Chart chart)
		{
			this.chart = chart;
		}

		#endregion

		#region Properties

		[DefaultValue(SerializationFormat.Xml), Description("Format in which the chart is saved and loaded.")]
		public SerializationFormat Format
		{
			get { return this.format; }
			set
			{
				if(this.format == value)
				{
					return;
				}
				SerializationHost newSerializer = (value == SerializationFormat.Binary) ? new PropertyBinarySerializer() : new SmartClientXmlFormatSerializer();
				newSerializer.IgnoreUnknownAttributes = this.serializer.IgnoreUnknownAttributes;
				newSerializer.TemplateMode = this.serializer.TemplateMode;
				newSerializer.ResetWhenLoading = this.serializer.ResetWhenLoading;
				newSerializer.SerializableContent = this.serializer.SerializableContent;
				newSerializer.NonSerializableContent = this.serializer.NonSerializableContent;
				this.serializer = newSerializer;
				this.format = value;
			}
		}

		/// <summary>
		/// Groups of properties that take part: Default and All take every property,
		/// Appearance the appearance properties only. Setting it sets the content filters.
		/// </summary>
		[DefaultValue(SerializationContent.Default), Description("Groups of properties that are saved, loaded and reset.")]
		public SerializationContent Content
		{
			get { return this.content; }
			set
			{
				this.content = value;
				this.SerializableContent = ((value & SerializationContent.Default) == SerializationContent.Default) ? string.Empty : appearanceContent;
				this.NonSerializableContent = string.Empty;
			}
		}

		/// <summary>
		/// Comma separated "Class.Property" masks of the properties that take part, such as
		/// "Series.Name, *.Back*"; empty takes every property.
		/// </summary>
		[DefaultValue(""), Description("Properties that are saved, loaded and reset.")]
		public string SerializableContent
		{
			get { return this.serializer.SerializableContent; }
			set { this.serializer.SerializableContent = value; }
		}

		/// <summary>
		/// Comma separated "Class.Property" masks of the properties that are left out; a mask
		/// here wins over a serializable mask that fits the property less closely.
		/// </summary>
		[DefaultValue(""), Description("Properties that are left out of saving, loading and resetting.")]
		public string NonSerializableContent
		{
			get { return this.serializer.NonSerializableContent; }
			set { this.serializer.NonSerializableContent = value; }
		}

		/// <summary>
		/// Saving marks each item of a collection with its index instead of its name; loading
		/// applies the marked items' settings to the items that the chart already has, so that
		/// its data stays.
		/// </summary>
		[DefaultValue(false), Description("Indicates that the chart is saved and loaded as a template.")]
		public bool TemplateMode
		{
			get { return this.serializer.TemplateMode; }
			set { this.serializer.TemplateMode = value; }
		}

		[DefaultValue(true), Description("Indicates that the properties taking part are reset before loading.")]
		public bool ResetWhenLoading
		{
			get { return this.serializer.ResetWhenLoading; }
			set { this.serializer.ResetWhenLoading = value; }
		}

		/// <summary>
		/// Handed to the XML serializer; the chart's XML format reads its properties through the
		/// chart elements' property tables, where an attribute that they do not know still
		/// fails the load.
		/// </summary>
		[DefaultValue(false), Description("Indicates that XML attributes and elements that name no property are skipped when loading.")]
		public bool IgnoreUnknownXmlAttributes
		{
			get { return this.serializer.IgnoreUnknownAttributes; }
			set { this.serializer.IgnoreUnknownAttributes = value; }
		}

		/// <summary>
		/// Collections of the chart's user interface that still hold their default items are
		/// saved and reset as empty ones.
		/// </summary>
		[DefaultValue(true), Description("Indicates that collections holding their default items are saved and reset as empty.")]
		public bool IsResetWhenDefault { get; set; } = true;

		#endregion

		#region Methods

		/// <summary>
		/// Saves the chart to the file.
		/// </summary>
		public void Save(string fileName)
		{
			this.Run(SerializationStatus.Saving, delegate { this.serializer.Serialize(this.chart, fileName); });
		}

		/// <summary>
		/// Saves the chart to the stream and sets the stream back to its start.
		/// </summary>
		public void Save(Stream stream)
		{
			this.Run(SerializationStatus.Saving, delegate { this.serializer.Serialize(this.chart, stream); });
		}

		/// <summary>
		/// Loads the chart from the file.
		/// </summary>
		public void Load(string fileName)
		{
			this.Run(SerializationStatus.Loading, delegate { this.serializer.Deserialize(this.chart, fileName); });
			this.chart.Invalidate();
		}

		/// <summary>
		/// Loads the chart from the stream.
		/// </summary>
		public void Load(Stream stream)
		{
			this.Run(SerializationStatus.Loading, delegate { this.serializer.Deserialize(this.chart, stream); });
			this.chart.Invalidate();
		}

		/// <summary>
		/// Resets the properties that take part to their defaults; collections that take
		/// part are emptied.
		/// </summary>
		public void Reset()
		{
			this.Run(SerializationStatus.Resetting, delegate { this.serializer.ResetObjectProperties(this.chart); });
			this.chart.Invalidate();
		}

		/// <summary>
		/// Runs a serializer operation with the chart's serialization status set to it, so that
		/// the chart's UI knows what the serializer is doing.
		/// </summary>
		private void Run(SerializationStatus status, ThreadStart operation)
		{
			this.chart.serializationStatus = status;
			try
			{
				operation();
			}
			finally
			{
				this.chart.serializationStatus = SerializationStatus.None;
			}
		}

		#endregion
	}
}
