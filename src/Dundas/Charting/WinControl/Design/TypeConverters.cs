using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;
using System.Resources;
namespace Dundas.Charting.WinControl.Design
{
	/// <summary>
	/// TypeConverter for StripLine TitleAngle property.
	/// </summary>
	[CLSCompliant(false)]
	public class StripLineTitleAngleConverter : Int32Converter
	{
		#region " type converter overriden members"

		/// <summary>
		/// Gets a value indicating whether this converter provides a list of standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>This converter provides a list of standard values.</returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether values should be limited to standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>Values should be limited to standard values.</returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive, so the grid accepts only the four angles below.
			return true;
		}

		/// <summary>
		/// Gets a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>StandardValuesCollection collection that holds a standard set of valid values.</returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();

			// The title angle is limited to right-angle rotations in degrees.
			values.Add(0);
			values.Add(90);
			values.Add(180);
			values.Add(270);

			return new StandardValuesCollection(values);
		}

		#endregion
	}

	/// <summary>
	/// UITypeEditor for Marker style property.
	/// </summary>
	[CLSCompliant(false)]
	public class MarkerStyleEditor : UITypeEditor
	{
		#region " type editor overriden members"
		/// <summary>
		/// Indicates whether type editor overrides PaintValue method.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>True.</returns>
		public override Boolean GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Chart graphics object used for painting markers.
		/// </summary>
		private ChartGraphics chartGraphics;

		/// <summary>
		/// Paints a representation of the marker style value.
		/// </summary>
		/// <param name="e">The PaintValueEventArgs </param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			// Paints marker style value
			if (e.Value is MarkerStyle)
			{
				// Inilialize chart graphics
				if (this.chartGraphics == null)
				{
					// One ChartGraphics is created lazily and reused for every paint; its Graphics
					// is replaced on each call because each PaintValue call brings its own
					// surface.
					this.chartGraphics = new ChartGraphics(null);
				}
				// Must be set before DrawMarkerAbs below, which draws through this object.
				this.chartGraphics.Graphics = e.Graphics;

				// Try to get Series or DataPoint attribtes from context
				DataPointAttributes attributes = null;
				if (e.Context != null && e.Context.Instance != null)
				{
					object instance = e.Context.Instance;

					// With several objects selected, the property grid passes an array; only the
					// first element's marker settings shape the preview.
					if (e.Context.Instance is System.Array)
					{
						System.Array instanceArray = (System.Array)e.Context.Instance;
						if (instanceArray.Length > 0)
						{
							instance = instanceArray.GetValue(0);
						}
					}

					if (instance is Series)
					{
						attributes = (DataPointAttributes)instance;
					}
					else if (instance is DataPoint)
					{
						attributes = (DataPointAttributes)instance;
					}
					else if (instance is DataPointAttributes)
					{
						attributes = (DataPointAttributes)instance;
					}
					else if (instance is LegendItem)
					{
						// LegendItem is not a DataPointAttributes, so its marker color, border
						// color and size are copied into a temporary one; border width keeps that
						// object's default.
						attributes = new DataPointAttributes();
						attributes.MarkerColor = ((LegendItem)instance).MarkerColor;
						attributes.MarkerBorderColor = ((LegendItem)instance).MarkerBorderColor;
						attributes.MarkerSize = ((LegendItem)instance).MarkerSize;
					}
				}

				// Without attributes from the context, or for MarkerStyle.None, nothing is drawn
				// and the value box stays empty.
				if (attributes != null && (MarkerStyle)e.Value != MarkerStyle.None)
				{
					// The half-pixel shift centers the marker on pixel centers; bounds at (0,0)
					// sized 20x16 give a center of (9.5, 7.5).
					PointF center = new PointF(
						e.Bounds.X + e.Bounds.Width / 2f - 0.5f,
						e.Bounds.Y + e.Bounds.Height / 2f - 0.5f);
					// An unset marker color would leave the preview invisible, so black is drawn
					// instead.
					Color markerColor = (attributes.MarkerColor == Color.Empty) ? Color.Black : attributes.MarkerColor;
					int markerSize = attributes.MarkerSize;
					// Keeps a 2-pixel margin above and below; with a 16-pixel high box any size
					// over 12 is drawn as 12.
					if (markerSize > e.Bounds.Height - 4)
					{
						markerSize = e.Bounds.Height - 4;
					}
					this.chartGraphics.DrawMarkerAbs(
						center, (MarkerStyle)e.Value, markerSize,
						markerColor,
						attributes.MarkerBorderColor,
						attributes.MarkerBorderWidth,
						string.Empty,
						Color.Empty, 0,
						Color.Empty, RectangleF.Empty, true);

				}

			}
		}

		#endregion
	}

	/// <summary>
	/// TypeConverter for Series [XY]SubAxisName properies.
	/// </summary>
	[CLSCompliant(false)]
	public class SeriesSubAxisNameConverter : StringConverter
	{
		#region " type converter overriden members"

		/// <summary>
		/// Gets a value indicating whether this converter provides a list of standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>This converter provides a list of standard values.</returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether values should be limited to standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>Values should be limited to standard values.</returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Not exclusive, so a sub-axis name that is not listed can still be entered as free
			// text.
			return false;
		}

		/// <summary>
		/// Gets a collection of standard values for the data type this validator is 
		/// designed for.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>StandardValuesCollection collection that holds a 
		/// standard set of valid values.</returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();

			if (context != null && context.Instance != null)
			{
				IServiceContainer serviceContainer = null;
				if (context.Instance is Series && ((Series)context.Instance).serviceContainer != null)
				{
					serviceContainer = ((Series)context.Instance).serviceContainer;
				}
				// A smart-tag action list resolves the container through its chart, replacing any
				// container found from a Series.
				if (context.Instance is ChartActionList)
				{
					Chart chart = ((ChartActionList)context.Instance).Component as Chart;
					if (chart != null)
					{
						serviceContainer = chart.serviceContainer;
					}
				}

				// Multi-selection falls back to the first element, and only when it is a Series.
				if (serviceContainer == null && context.Instance is System.Array)
				{
					System.Array instanceArray = (System.Array)context.Instance;
					if (instanceArray.Length > 0 && instanceArray.GetValue(0) is Series)
					{
						serviceContainer = ((Series)instanceArray.GetValue(0)).serviceContainer;
					}
				}

				if (serviceContainer != null)
				{
					ChartImage chartImage = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
					// The series is looked up again from the instance, since the container alone
					// does not say which series or chart area to use.
					Series series = context.Instance as Series;
					if (series == null && context.Instance is System.Array && ((System.Array)context.Instance).Length > 0)
					{
						series = ((System.Array)context.Instance).GetValue(0) as Series;
					}
					if (chartImage != null && series != null)
					{
						// The series' chart area name picks the area whose primary or secondary
						// axis supplies the sub-axes.
						string chartAreaName = series.ChartArea;
						Axis axis = null;
						// The property name is compared ignoring case; for any other property the
						// axis stays null and the list is empty.
						if (String.Compare(context.PropertyDescriptor.Name, "XSubAxisName", true) == 0)
						{
							if (series.XAxisType == AxisType.Primary)
							{
								axis = chartImage.ChartAreas[chartAreaName].AxisX;
							}
							else
							{
								axis = chartImage.ChartAreas[chartAreaName].AxisX2;
							}
						}
						if (String.Compare(context.PropertyDescriptor.Name, "YSubAxisName", true) == 0)
						{
							if (series.YAxisType == AxisType.Primary)
							{
								axis = chartImage.ChartAreas[chartAreaName].AxisY;
							}
							else
							{
								axis = chartImage.ChartAreas[chartAreaName].AxisY2;
							}
						}
						if (axis != null)
						{
							foreach (SubAxis subAxis in axis.SubAxes)
							{
								values.Add(subAxis.Name);
							}
						}
					}
				}
			}

			return new StandardValuesCollection(values);
		}

		#endregion
	}


	/// <summary>
	/// TypeConverter for chart DataSource property.
	/// </summary>
	[CLSCompliant(false)]
	public class ChartDataSourceConverter : StringConverter
	{
		#region " type converter overriden members"

		/// <summary>
		/// Gets a value indicating whether this converter provides a list of standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>This converter provides a list of standard values.</returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether values should be limited to standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>Values should be limited to standard values.</returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// Gets a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>StandardValuesCollection collection that holds a standard set of valid values.</returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();

			if (context != null)
			{
				if (context.Container != null)
				{
					foreach (IComponent component in context.Container.Components)
					{
						// Only components the chart accepts as data sources are offered, listed by
						// their site names.
						if (ChartImage.IsBindableSource(component))
						{
							values.Add(component.Site.Name);
						}
					}
				}
			}

			// This fixed entry is always appended after the component names, even when no context
			// or container is available.
			values.Add(App.ChartStyling.StringDecoder.Decode("ᒑᓗᓘᓗᓎᒒ"));

			return new StandardValuesCollection(values);
		}
		#endregion
	}

	/// <summary>
	/// TypeConverter for Series data source member properties.
	/// </summary>
	[CLSCompliant(false)]
	public class SeriesDataSourceMemberConverter : StringConverter
	{
		#region " type converter overriden members"

		/// <summary>
		/// Gets a value indicating whether this converter provides a list of standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>This converter provides a list of standard values.</returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether values should be limited to standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>Values should be limited to standard values.</returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}
		
		/// <summary>
		/// Gets a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>StandardValuesCollection collection that holds a standard set of valid values.</returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();

			if (context != null && context.Instance != null)
			{
				IServiceContainer serviceContainer = null;
				if (context.Instance is Series && ((Series)context.Instance).serviceContainer != null)
				{
					serviceContainer = ((Series)context.Instance).serviceContainer;
				}

				if (serviceContainer == null && context.Instance is System.Array)
				{
					System.Array instanceArray = (System.Array)context.Instance;
					if (instanceArray.Length > 0 && instanceArray.GetValue(0) is Series)
					{
						serviceContainer = ((Series)instanceArray.GetValue(0)).serviceContainer;
					}
				}

				// A Chart instance is checked only after the Series and array cases have failed.
				if (serviceContainer == null && context.Instance is Chart)
				{
					serviceContainer = ((Chart)context.Instance).serviceContainer;
				}

				if (serviceContainer == null && context.Instance is ChartActionList)
				{
					// A smart-tag action list is resolved through the chart it belongs to.
					serviceContainer = ((Chart)((ChartActionList)context.Instance).Component).serviceContainer;
				}

				if (serviceContainer != null)
				{
					ChartImage chartImage = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
					if (chartImage != null)
					{
						// Get data source instance if specified
						object dataSource = null;
						// Without a default designer the data source stays null and is still
						// passed on to GetDataSourceMemberNames.
						if (WinChartDesigner.DefaultDesigner != null)
						{
							dataSource = WinChartDesigner.DefaultDesigner.GetDesignTimeDataSource((Chart)chartImage);
						}

						bool usedForYValue = false;
						// The flag tells GetDataSourceMemberNames the names are for Y values,
						// which may narrow the fields it returns.
						if (context.PropertyDescriptor != null && context.PropertyDescriptor.Name == "YValueMembers")
						{
							usedForYValue = true;
						}

						ArrayList memberNames = ChartImage.GetDataSourceMemberNames(dataSource, usedForYValue);
						foreach (string name in memberNames)
						{
							values.Add(name);
						}
						// Added after the member names, and only when a ChartImage was found;
						// otherwise the list is empty.
						values.Add(App.ChartStyling.StringDecoder.Decode("ᒑᓗᓘᓗᓎᒒ"));
					}
				}
			}

			return new StandardValuesCollection(values);
		}
		#endregion
	}

	/// <summary>
	/// TypeConverter for Series Legend property.
	/// </summary>
	[CLSCompliant(false)]
	public class SeriesLegendNameConverter : StringConverter
	{
		#region " type converter overriden members"

		/// <summary>
		/// Gets a value indicating whether this converter provides a list of standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>This converter provides a list of standard values.</returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether values should be limited to standard values.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>Values should be limited to standard values.</returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		/// <summary>
		/// Gets a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">Indicates the context.</param>
		/// <returns>StandardValuesCollection collection that holds a standard set of valid values.</returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();

			if (context != null && context.Instance != null)
			{
				IServiceContainer serviceContainer = null;
				if (context.Instance is Series && ((Series)context.Instance).serviceContainer != null)
				{
					serviceContainer = ((Series)context.Instance).serviceContainer;
				}

				if (serviceContainer == null && context.Instance is System.Array)
				{
					System.Array instanceArray = (System.Array)context.Instance;
					if (instanceArray.Length > 0 && instanceArray.GetValue(0) is Series)
					{
						serviceContainer = ((Series)instanceArray.GetValue(0)).serviceContainer;
					}
				}

				if (serviceContainer != null)
				{
					ChartImage chartImage = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
					if (chartImage != null)
					{
						// Every legend of the chart image is offered by name; because the list is
						// not exclusive, other names can still be typed.
						foreach ( Legend legend in chartImage.Legends)
						{
							values.Add(legend.Name);
						}
					}
				}
			}

			return new StandardValuesCollection(values);
		}

		#endregion
	}

	/// <summary>
	/// UITypeEditor for Series Y value members property.
	/// </summary>
	[CLSCompliant(false)]
	public class SeriesDataSourceMemberYUITypeEditor : UITypeEditor
	{
		/// <summary>
		/// Virtual so a derived editor can supply a different drop-down control; EditValue always
		/// passes true for the flag.
		/// </summary>
		internal virtual App.ChartStyling.MemberCheckedListBox GetDropDownControl(Chart chart, ITypeDescriptorContext context, Object value, bool flag)
		{
			return new App.ChartStyling.MemberCheckedListBox(chart, context.Instance, value, flag);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				IWindowsFormsEditorService windowsSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (windowsSvc != null)
				{
					IServiceContainer serviceContainer = null;
					if (context.Instance is Series && ((Series)context.Instance).serviceContainer != null)
					{
						serviceContainer = ((Series)context.Instance).serviceContainer;
					}

					if (serviceContainer == null && context.Instance is System.Array)
					{
						System.Array instanceArray = (System.Array)context.Instance;
						if (instanceArray.Length > 0 && instanceArray.GetValue(0) is Series)
						{
							serviceContainer = ((Series)instanceArray.GetValue(0)).serviceContainer;
						}
					}
					
					if (serviceContainer == null && context.Instance is Chart)
					{
						serviceContainer = ((Chart)context.Instance).serviceContainer;
					}

					if (serviceContainer != null)
					{
						ChartImage chartImage = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
						if (chartImage != null)
						{
							// Create drop-down control instance
							App.ChartStyling.MemberCheckedListBox control = this.GetDropDownControl((Chart)chartImage, context, value, true);
							// DropDownControl blocks until the drop-down closes, so the control's
							// new value is read only after the user has finished.
							windowsSvc.DropDownControl(control);
							// The result comes from the control; without a usable service,
							// container or chart image the original value is returned unchanged.
							value = control.JoinCheckedItems();
						}
					}
				}
			}
			return value;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null &&  context.Instance != null)
			{
				// Defaults to one Y value when the instance is neither a Series nor an array
				// starting with one.
				int yValuesPerPoint = 1;

				if (context.Instance is Series)
				{
					yValuesPerPoint = ((Series)context.Instance).YValuesPerPoint;
				}
				else if (context.Instance is System.Array)
				{
					System.Array instanceArray = (System.Array)context.Instance;
					if (instanceArray.Length > 0 && instanceArray.GetValue(0) is Series)
					{
						// Only the first selected series is read; Math.Max keeps the count at
						// least 1.
						yValuesPerPoint = Math.Max(yValuesPerPoint, ((Series)instanceArray.GetValue(0)).YValuesPerPoint);
					}
				}

				// The drop-down is offered only when a point carries several Y values; with one,
				// the editor shows no button and the field is typed directly.
				if (yValuesPerPoint != 1)
				{
					return UITypeEditorEditStyle.DropDown;
				}
				else
				{
					return UITypeEditorEditStyle.None;
				}
			}
			// Without a context or instance the base editor's style applies.
			return base.GetEditStyle(context);
		}
	}
}
