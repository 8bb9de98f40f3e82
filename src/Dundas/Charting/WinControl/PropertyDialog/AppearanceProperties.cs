/*
 * Edits the background, border and font settings of one chart element on a property-dialog page
 * and previews them on a small sample chart. SetContext picks the first supported element from the
 * context, with a null entry standing for the chart itself. It enables only the groups that apply
 * to that element and copies the element's current values into fields, pickers and the preview
 * while loadingData is set, so the change handlers mark nothing as changed. The button, combo and
 * spinner handlers then update those fields, the preview and one of four changed flags.
 * ApplyChanges() writes each flagged group as invariant-culture strings to every supported element
 * in the stored context, then clears the flags.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl.PropertyDialog
{
	/// <summary>
	/// SetContext has to run before the parameterless ApplyChanges, because that overload walks the
	/// context array stored here and would fail on a null one.
	/// </summary>
	internal class AppearanceProperties : System.Windows.Forms.UserControl, IPropertyPageControl
	{
		/// <summary>
		/// Chart given to SetContext. Null context entries are applied to it, and it is also handed
		/// to the color pickers and used for its graphics helper when the combo swatches are drawn.
		/// </summary>
		private Dundas.Charting.WinControl.Chart chart;	

		private System.Windows.Forms.Label labelBorderStyle;
		private System.Windows.Forms.Label labelBorderWidth;
		private System.Windows.Forms.Label labelBorderColor;
		private System.Windows.Forms.Label labelBackColor;
		private System.Windows.Forms.Label labelBackColor2;
		private System.Windows.Forms.Label labelBackGradient;
		private System.Windows.Forms.Label labelBackHatching;
		private LocaleComboBox comboBoxBackHatching;
		private LocaleComboBox comboBoxBackGradient;
		private System.Windows.Forms.NumericUpDown numericUpDownborderWidth;
		private LocaleComboBox comboBoxBorderStyle;
		private System.Windows.Forms.Button buttonBackColor;
		private System.Windows.Forms.Button buttonBackColor2;
		private System.Windows.Forms.Button buttonLineColor;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.GroupBox groupBoxBorder;
		private System.Windows.Forms.GroupBox groupBoxBackground;
		private System.Windows.Forms.GroupBox groupBoxFont;
		private System.Windows.Forms.Button buttonFontColor;
		private System.Windows.Forms.Label labelFont;
		private System.Windows.Forms.CheckBox checkBoxFontAutoSize;
		private System.Windows.Forms.Label labelFontColor;
		private System.Windows.Forms.GroupBox groupBoxSample;
		/// <summary>
		/// Preview chart built in InitializeComponent. Annotations[0] is the line annotation and
		/// Annotations[1] the text annotation, and later code reaches both by those indices, so
		/// their add order matters.
		/// </summary>
		private Chart chartSample;

				/// <summary>
				/// Context array from SetContext. ApplyChanges() writes to every supported entry in
				/// it, not only the first one whose values SetContext read.
				/// </summary>
				private System.Array context;
		/// <summary>
		/// Working copies of the edited colors. SetContext fills them from the element, the picker
		/// handlers replace them, and ApplyChanges serializes them. SetContext assigns a color only
		/// when it finds a matching property, so a missing property leaves the previous value in
		/// place.
		/// </summary>
		private System.Drawing.Color backColor = System.Drawing.Color.Empty;
		private System.Drawing.Color backColor2 = System.Drawing.Color.Empty;
		private System.Drawing.Color lineColor = System.Drawing.Color.Empty;
		private System.Drawing.Color fontColor = System.Drawing.Color.Empty;
		/// <summary>
		/// Font shown and written when the element has neither Font nor TextFont. It is also the
		/// value the font dialog starts from.
		/// </summary>
		private System.Drawing.Font font = new Font(ChartPicture.GetDefaultFontFamilyName(), 8f);
			/// <summary>
			/// Changed flags, one for each block in ApplyChanges(object). The handlers set them
			/// only while loadingData is false, and ApplyChanges() clears all four after writing.
			/// </summary>
			private bool backStyleChanged = false;
				private bool fontChanged = false;
				private bool fontColorChanged = false;
				private bool lineStyleChanged = false;
				private System.Windows.Forms.Panel panelFontColor;
		private System.Windows.Forms.Panel panelBackColor;
		private System.Windows.Forms.Panel panelBorderColor;
		private System.Windows.Forms.Panel panelBackColor2;
				private System.Windows.Forms.Button buttonFontSelect;
		/// <summary>
		/// True while SetContext or a handler changes controls from code, so that the change events
		/// those assignments raise do not mark a group as changed.
		/// </summary>
		private bool loadingData = false;

		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Fills the three combos with the enum names. Later code gets those names back with
		/// GetOriginalItem and turns them into enum values with Enum.Parse, so each combo's
		/// original items must stay exactly the enum names.
		/// </summary>
		public AppearanceProperties()
		{
			InitializeComponent();


			// Init Gradient, hatch and border style
			this.comboBoxBackGradient.Items.Clear();
			foreach(string name in System.Enum.GetNames(typeof(GradientType)))
			{
				this.comboBoxBackGradient.Items.Add(name);
            }
			this.comboBoxBackHatching.Items.Clear();
			foreach(string name in System.Enum.GetNames(typeof(ChartHatchStyle)))
			{
				this.comboBoxBackHatching.Items.Add(name);
			}
			this.comboBoxBorderStyle.Items.Clear();
			foreach(string name in System.Enum.GetNames(typeof(ChartDashStyle)))
			{
				this.comboBoxBorderStyle.Items.Add(name);
			}
		}

		#region IPropertyPageControl interface implementation
		/// <summary>
		/// Writes each flagged group to the element. For each value it writes to the first property
		/// in a fixed fallback order that the helper returns non-null for. For example, an element
		/// with no BorderLineColor or LineColor but with a LegendBorderColor gets the border color
		/// there. Groups whose flag is false are not touched.
		/// </summary>
		public void ApplyChanges(object element)
		{
			// Values go to the helper as strings, so colors are converted with the invariant
			// culture to keep the text the same whatever the user's locale.
			ColorConverter converter = new ColorConverter();
			string stringValue;
			if(this.backStyleChanged)
			{
				stringValue = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, this.backColor);
				// The back color goes to BackColor when present and otherwise to Color, the same
				// order SetContext reads in.
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BackColor), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.Color)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.Color), stringValue, null);
				}

				// The end color, gradient and hatch are all written whenever backStyleChanged is
				// set, even if only one of them was edited, so each value is the one currently
				// shown on the page.
				stringValue = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, this.backColor2);
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackGradientEndColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BackGradientEndColor), stringValue, null);
				}

				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackGradientType)) != null)
				{
					// GetOriginalItem maps the selected display text back to the enum name before
					// it is stored.
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BackGradientType), comboBoxBackGradient.GetOriginalItem((string)comboBoxBackGradient.SelectedItem), null);
				}

				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackHatchStyle)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BackHatchStyle), comboBoxBackHatching.GetOriginalItem((string)comboBoxBackHatching.SelectedItem), null);
				}
			}

			// Border group: color, width and dash style, each with its own fallback chain.
			if(this.lineStyleChanged)
			{
				stringValue = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, this.lineColor);
				// For line-like series types the series Color is the drawn line, so the border
				// color goes to Color. This list matches the background check in SetContext, so
				// keep the two lists in step when changing either one.
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.Color)) != null && 
					element is Series && 
					(	((Series)element).Type == SeriesChartType.Line || 
					((Series)element).Type == SeriesChartType.FastLine ||
					((Series)element).Type == SeriesChartType.PointAndFigure || 
					((Series)element).Type == SeriesChartType.Polar || 
					((Series)element).Type == SeriesChartType.Spline || 
					((Series)element).Type == SeriesChartType.StepLine || 
					((Series)element).Type == SeriesChartType.Stock )
					)
				{
					// This branch covers only the listed series types. Any other element goes
					// through BorderLineColor, LineColor and LegendBorderColor in that order, and
					// only the first one present gets the value.
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.Color), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BorderLineColor), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.LineColor), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.LegendBorderColor), stringValue, null);
				}

		
				// The spinner value is cut to an int and formatted with the invariant culture, so
				// for example 2 becomes "2".
				stringValue = ((int)numericUpDownborderWidth.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineWidth)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BorderLineWidth), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineWidth)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.LineWidth), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderWidth)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.LegendBorderWidth), stringValue, null);
				}
				
				// The dash style uses the same chain shape as the width: BorderLineStyle, then
				// LineStyle, then LegendBorderStyle.
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineStyle)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.BorderLineStyle), comboBoxBorderStyle.GetOriginalItem((string)comboBoxBorderStyle.SelectedItem), null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineStyle)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.LineStyle), comboBoxBorderStyle.GetOriginalItem((string)comboBoxBorderStyle.SelectedItem), null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderStyle)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.LegendBorderStyle), comboBoxBorderStyle.GetOriginalItem((string)comboBoxBorderStyle.SelectedItem), null);
				}
			}
			
			// The font color goes to the first of FontColor, TextColor and Color present on the
			// target object.
			if(this.fontColorChanged)
			{
				object obj = element;
				// For an axis, the font settings are read from and written to its LabelStyle
				// rather than to the axis itself, matching what SetContext does.
				if(element is Axis)
				{
					obj = ((Axis)element).LabelStyle;
				}
				stringValue = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, this.fontColor);
				if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.FontColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(obj, (short)(ElementProperties.FontColor), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.TextColor)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(obj, (short)(ElementProperties.TextColor), stringValue, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.Color)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(obj, (short)(ElementProperties.Color), stringValue, null);
				}
			
			}

			if(this.fontChanged)
			{
				// FontConverter with the invariant culture turns the font into the string form the
				// helper takes.
				FontConverter converter2 = new FontConverter();
				object obj = element;
				if(element is Axis)
				{
					obj = ((Axis)element).LabelStyle;
				}
				string stringValue2 = converter2.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, this.font);
				if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.Font)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(obj, (short)(ElementProperties.Font), stringValue2, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.TextFont)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(obj, (short)(ElementProperties.TextFont), stringValue2, null);
				}
			}

			// The auto-size checkbox shares the fontChanged flag, because its handler sets that
			// flag. Its value is written as "True" or "False" to FontWidth, or otherwise
			// FontHeight, on the element itself, even for an axis.
			if(this.fontChanged)
			{
				string stringValue3 = (this.checkBoxFontAutoSize.Checked) ? "True" : "False";
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.FontWidth)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.FontWidth), stringValue3, null);
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.FontHeight)) != null)
				{
					SmartClientSerializerHelper.SetPropertyValue(element, (short)(ElementProperties.FontHeight), stringValue3, null);
				}
			}
		}
		#endregion

		#region IPropertyPageControl members
		/// <summary>
		/// Releases the designer's component container when disposing, then lets the base control
		/// release the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Exposes the flag that stops change handlers from marking groups as changed.
		/// </summary>
		public bool LoadingData
		{
			get
			{
				return this.loadingData;
			}
			set
			{
				this.loadingData = value;
			}
		}

		/// <summary>
		/// This page needs no action when it is selected in the dialog.
		/// </summary>
		public void PropertiesSelected(PropertyDialogForm parentForm)
		{
		}

		/// <summary>
		/// Returns true as soon as any entry is null or one of the listed element types. For
		/// example, [unrelated object, Series] gives true, and an empty context gives false.
		/// </summary>
		public static bool IsContextSupported(Chart chart, object[] context)
		{
			foreach(object element in context)
			{
				if(element == null || 
					element is Chart || 
					element is ChartArea || 
					element is Series || 
					element is Title || 
					element is Annotation ||  
					element is Axis ||  
					element is Grid ||  
					element is Legend)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Loads the page for a new context: stores it, picks the element to read, decides which
		/// groups apply, then fills the controls and the preview from that element.
		/// </summary>
		public void SetContext(PropertyDialogForm parentForm, Chart chart, object[] context)
		{
			this.chart = chart;
			this.context = context;

			object element = null;
			// Only the first qualifying entry is read. A null entry reached first selects the
			// chart, and any later entries are left for ApplyChanges() to write.
			foreach(object obj in context)
			{
				if(obj == null)
				{
					element = chart;
					break;
				}
				if(obj is Chart || 
					obj is ChartArea || 
					obj is Series || 
					obj is Title || 
					obj is Annotation ||  
					obj is Axis ||  
					obj is Grid ||  
					obj is Legend)
				{
					element = obj;
					break;
				}
			}

			// The background group starts enabled and is switched off for axes, grids and some
			// line-like series.
			bool backEnable = true;

			// Disable background
			if(element is Axis || 
				element is Grid) 
			{
				backEnable = false;
			}
			else if(element is Series)
			{
				Series series = (Series)element;
				// For these series types the background is disabled only when the series' chart
				// area is found and 3D is off. If the area name is not found, or 3D is on, the
				// group stays enabled.
				if(series.Type == SeriesChartType.FastLine ||
					series.Type == SeriesChartType.Line ||
                    series.Type == SeriesChartType.PointAndFigure ||
					series.Type == SeriesChartType.Polar || 
					series.Type == SeriesChartType.Spline || 
					series.Type == SeriesChartType.StepLine ||
					series.Type == SeriesChartType.Stock )
				{
					// GetIndex is checked first so that the name indexer below is used only for an
					// area that exists.
					if(chart.ChartAreas.GetIndex(series.ChartArea) >= 0)
					{
						if(!chart.ChartAreas[series.ChartArea].Area3DStyle.Enable3D)
						{
							backEnable = false;
						}
					}
				}
			}

			// borderEnable is never changed below, so the border group is enabled for every
			// element.
			bool borderEnable = true;

			bool fontEnable = true;
			bool fontAutoSizeEnable = true;
			// Chart, Grid and ChartArea get no font group. Series, Title and Annotation get the
			// font group without the auto-size checkbox, and Axis and Legend get both.
			if(element is Chart || 
				element is Grid ||  
				element is ChartArea) 
			{
				fontEnable = false;
			}
			else if(element is Series || 
				element is Title || 
				element is Annotation) 
			{
				fontAutoSizeEnable = false;
			}

			// Enable/Disable controls
			this.groupBoxBackground.Enabled = backEnable;
			this.groupBoxBorder.Enabled = borderEnable;
			this.groupBoxFont.Enabled = fontEnable;
			this.checkBoxFontAutoSize.Enabled = fontAutoSizeEnable;

			// Update sample chart
			this.chartSample.Annotations[0].Visible = (backEnable) ? false : borderEnable;
			this.chartSample.Annotations[1].Visible = fontEnable;
			
			
			// Stays true until the end of the method, so the SetSelectedItem, Value and Checked
			// assignments below do not set any changed flag.
			this.loadingData = true;

			// Background section
			if(backEnable)
			{
				// Reads BackColor first and then Color, the same order ApplyChanges writes in.
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackColor)) != null)
				{
					this.backColor = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackColor));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.Color)) != null)
				{
					this.backColor = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.Color));
				}
			
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackGradientEndColor)) != null)
				{
					this.backColor2 = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackGradientEndColor));
				}
				// The panels act as color swatches next to the picker buttons.
				this.panelBackColor.BackColor = this.backColor;
				this.panelBackColor2.BackColor = this.backColor2;

				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackGradientType)) != null)
				{
					GradientType gradient = (GradientType)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackGradientType));
					// Selects the combo entry by enum name and shows the same gradient on the
					// preview.
					this.comboBoxBackGradient.SetSelectedItem(System.Enum.GetName(typeof(GradientType), gradient));
					this.chartSample.BackGradientType = gradient;
				}

				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackHatchStyle)) != null)
				{
					ChartHatchStyle hatch = (ChartHatchStyle)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BackHatchStyle));
					this.comboBoxBackHatching.SetSelectedItem(System.Enum.GetName(typeof(ChartHatchStyle), hatch));
					this.chartSample.BackHatchStyle = hatch;
				}

				this.chartSample.BackColor = this.backColor;
				this.chartSample.BackGradientEndColor = this.backColor2;
			}


			// Border section
			if(borderEnable)
			{
                // When the background group is off, the element's Color, if present, is taken as
                // the line color before the border properties are tried.
                if(!backEnable && SmartClientSerializerHelper.GetPropertyValue(element, (short)ElementProperties.Color) != null)
				{
					this.lineColor = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.Color));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineColor)) != null)
				{
					this.lineColor = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineColor));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineColor)) != null)
				{
					this.lineColor = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineColor));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderColor)) != null)
				{
					this.lineColor = (Color)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderColor));
				}
				this.panelBorderColor.BackColor = this.lineColor;

				
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineWidth)) != null)
				{
					this.numericUpDownborderWidth.Value = (int)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineWidth));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineWidth)) != null)
				{
					this.numericUpDownborderWidth.Value = (int)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineWidth));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderWidth)) != null)
				{
					this.numericUpDownborderWidth.Value = (int)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderWidth));
				}
				
				// NotSet is kept when no style property is found, so the combo then selects the
				// NotSet entry.
				ChartDashStyle dashStyle = ChartDashStyle.NotSet;
				if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineStyle)) != null)
				{
					dashStyle = (ChartDashStyle)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.BorderLineStyle));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineStyle)) != null)
				{
					dashStyle = (ChartDashStyle)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LineStyle));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderStyle)) != null)
				{
					dashStyle = (ChartDashStyle)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.LegendBorderStyle));
				}
				this.comboBoxBorderStyle.SetSelectedItem(System.Enum.GetName(typeof(ChartDashStyle), dashStyle));
				
				
				// When the background is shown, the preview draws the border on the sample chart's
				// own border. Otherwise it draws it on the line annotation, which is visible in
				// that case.
				if(backEnable)
				{
					this.chartSample.BorderLineColor = this.lineColor;
					this.chartSample.BorderLineWidth = (int)this.numericUpDownborderWidth.Value;
					this.chartSample.BorderLineStyle = dashStyle;
				}
				else
				{
					this.chartSample.Annotations[0].LineColor = this.lineColor;
					this.chartSample.Annotations[0].LineWidth = (int)this.numericUpDownborderWidth.Value;
					this.chartSample.Annotations[0].LineStyle = dashStyle;
				}
			}


			// Font section
			if(fontEnable)
			{
				// Font values of an axis come from its LabelStyle, the same object ApplyChanges
				// writes to.
				object obj = element;
				if(element is Axis)
				{
					obj = ((Axis)element).LabelStyle;
				}
				
				if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.FontColor)) != null)
				{
					this.fontColor = (Color)SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.FontColor));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.Color)) != null)
				{
					this.fontColor = (Color)SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.Color));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.TextColor)) != null)
				{
					this.fontColor = (Color)SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.TextColor));
				}
				this.panelFontColor.BackColor = fontColor;
			
			
				if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.Font)) != null)
				{
					this.font = (Font)SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.Font));
				}
				else if(SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.TextFont)) != null)
				{
					this.font = (Font)SmartClientSerializerHelper.GetPropertyValue(obj, (short)(ElementProperties.TextFont));
				}
			
				// Auto-size is read from the element itself, not from LabelStyle, matching the
				// write in ApplyChanges.
				if(fontAutoSizeEnable)
				{
					if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.FontWidth)) != null)
					{
						this.checkBoxFontAutoSize.Checked = (bool)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.FontWidth));
					}
					else if(SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.FontHeight)) != null)
					{
						this.checkBoxFontAutoSize.Checked = (bool)SmartClientSerializerHelper.GetPropertyValue(element, (short)(ElementProperties.FontHeight));
					}
				}
			
				this.chartSample.Annotations[1].TextColor = fontColor;
				this.chartSample.Annotations[1].TextFont = font;
			}

			// With both annotations visible, the text box is cut to span Y 5 to 45 and the line
			// moves from Y 50 to Y 75. The line at 50 would sit inside the default text box, which
			// spans 5 to 95.
			if(this.chartSample.Annotations[0].Visible && this.chartSample.Annotations[1].Visible)
			{
				this.chartSample.Annotations[0].Y = 75;
				this.chartSample.Annotations[1].Height = 40;
			}
			
			
			// From here on, user edits mark their groups as changed again.
			this.loadingData = false;
		}

		
		/// <summary>
		/// Applies the pending edits to every supported entry of the stored context, with null
		/// entries mapped to the chart and other entries skipped. The flags are cleared afterwards,
		/// so a second call writes nothing until something is edited again.
		/// </summary>
		public void ApplyChanges()
		{
			foreach(object element in this.context)
			{
				if(element == null)
				{
					ApplyChanges(this.chart);
				}
				else if( 
					element is Chart || 
					element is ChartArea || 
					element is Series || 
					element is Title || 
					element is Annotation ||  
					element is Axis ||  
					element is Grid ||  
					element is Legend)
				{
					ApplyChanges(element);
				}
			}
			this.backStyleChanged = false;
			this.fontChanged = false;
			this.fontColorChanged = false;
			this.lineStyleChanged = false;

		}
		#endregion

		#region Windows designer generated code

		/// <summary>
		/// Builds the controls and hooks up the event handlers. The sample chart gets the line
		/// annotation and then the text annotation, which fixes their indices 0 and 1, and its
		/// legend is added disabled.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppearanceProperties));
            Dundas.Charting.WinControl.LineAnnotation lineAnnotation1 = new Dundas.Charting.WinControl.LineAnnotation();
            Dundas.Charting.WinControl.TextAnnotation textAnnotation1 = new Dundas.Charting.WinControl.TextAnnotation();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            this.groupBoxBackground = new System.Windows.Forms.GroupBox();
            this.panelBackColor2 = new System.Windows.Forms.Panel();
            this.panelBackColor = new System.Windows.Forms.Panel();
            this.buttonBackColor2 = new System.Windows.Forms.Button();
            this.buttonBackColor = new System.Windows.Forms.Button();
            this.comboBoxBackHatching = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
            this.labelBackHatching = new System.Windows.Forms.Label();
            this.comboBoxBackGradient = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
            this.labelBackGradient = new System.Windows.Forms.Label();
            this.labelBackColor2 = new System.Windows.Forms.Label();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.groupBoxBorder = new System.Windows.Forms.GroupBox();
            this.panelBorderColor = new System.Windows.Forms.Panel();
            this.buttonLineColor = new System.Windows.Forms.Button();
            this.labelBorderColor = new System.Windows.Forms.Label();
            this.labelBorderWidth = new System.Windows.Forms.Label();
            this.labelBorderStyle = new System.Windows.Forms.Label();
            this.numericUpDownborderWidth = new System.Windows.Forms.NumericUpDown();
            this.comboBoxBorderStyle = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.groupBoxFont = new System.Windows.Forms.GroupBox();
            this.buttonFontSelect = new System.Windows.Forms.Button();
            this.panelFontColor = new System.Windows.Forms.Panel();
            this.buttonFontColor = new System.Windows.Forms.Button();
            this.labelFont = new System.Windows.Forms.Label();
            this.checkBoxFontAutoSize = new System.Windows.Forms.CheckBox();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.groupBoxSample = new System.Windows.Forms.GroupBox();
            this.chartSample = new Dundas.Charting.WinControl.Chart();
            this.groupBoxBackground.SuspendLayout();
            this.groupBoxBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownborderWidth)).BeginInit();
            this.groupBoxFont.SuspendLayout();
            this.groupBoxSample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSample)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBackground
            // 
            this.groupBoxBackground.Controls.Add(this.panelBackColor2);
            this.groupBoxBackground.Controls.Add(this.panelBackColor);
            this.groupBoxBackground.Controls.Add(this.buttonBackColor2);
            this.groupBoxBackground.Controls.Add(this.buttonBackColor);
            this.groupBoxBackground.Controls.Add(this.comboBoxBackHatching);
            this.groupBoxBackground.Controls.Add(this.labelBackHatching);
            this.groupBoxBackground.Controls.Add(this.comboBoxBackGradient);
            this.groupBoxBackground.Controls.Add(this.labelBackGradient);
            this.groupBoxBackground.Controls.Add(this.labelBackColor2);
            this.groupBoxBackground.Controls.Add(this.labelBackColor);
            resources.ApplyResources(this.groupBoxBackground, "groupBoxBackground");
            this.groupBoxBackground.Name = "groupBoxBackground";
            this.groupBoxBackground.TabStop = false;
            // 
            // panelBackColor2
            // 
            this.panelBackColor2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panelBackColor2, "panelBackColor2");
            this.panelBackColor2.Name = "panelBackColor2";
            // 
            // panelBackColor
            // 
            this.panelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panelBackColor, "panelBackColor");
            this.panelBackColor.Name = "panelBackColor";
            // 
            // buttonBackColor2
            // 
            resources.ApplyResources(this.buttonBackColor2, "buttonBackColor2");
            this.buttonBackColor2.Name = "buttonBackColor2";
            this.buttonBackColor2.Click += new System.EventHandler(this.buttonBackColor2_Click);
            // 
            // buttonBackColor
            // 
            resources.ApplyResources(this.buttonBackColor, "buttonBackColor");
            this.buttonBackColor.Name = "buttonBackColor";
            this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click_1);
            // 
            // comboBoxBackHatching
            // 
            this.comboBoxBackHatching.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBackHatching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBackHatching, "comboBoxBackHatching");
            this.comboBoxBackHatching.Name = "comboBoxBackHatching";
            this.comboBoxBackHatching.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBackHatching_DrawItem);
            this.comboBoxBackHatching.SelectedIndexChanged += new System.EventHandler(this.comboBoxBackHatching_SelectedIndexChanged);
            this.comboBoxBackHatching.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboBoxBackHatching_MeasureItem);
            // 
            // labelBackHatching
            // 
            resources.ApplyResources(this.labelBackHatching, "labelBackHatching");
            this.labelBackHatching.Name = "labelBackHatching";
            // 
            // comboBoxBackGradient
            // 
            this.comboBoxBackGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBackGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBackGradient, "comboBoxBackGradient");
            this.comboBoxBackGradient.Name = "comboBoxBackGradient";
            this.comboBoxBackGradient.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBackGradient_DrawItem);
            this.comboBoxBackGradient.SelectedIndexChanged += new System.EventHandler(this.comboBoxBackGradient_SelectedIndexChanged);
            this.comboBoxBackGradient.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboBoxBackGradient_MeasureItem);
            // 
            // labelBackGradient
            // 
            resources.ApplyResources(this.labelBackGradient, "labelBackGradient");
            this.labelBackGradient.Name = "labelBackGradient";
            // 
            // labelBackColor2
            // 
            resources.ApplyResources(this.labelBackColor2, "labelBackColor2");
            this.labelBackColor2.Name = "labelBackColor2";
            // 
            // labelBackColor
            // 
            resources.ApplyResources(this.labelBackColor, "labelBackColor");
            this.labelBackColor.Name = "labelBackColor";
            // 
            // groupBoxBorder
            // 
            this.groupBoxBorder.Controls.Add(this.panelBorderColor);
            this.groupBoxBorder.Controls.Add(this.buttonLineColor);
            this.groupBoxBorder.Controls.Add(this.labelBorderColor);
            this.groupBoxBorder.Controls.Add(this.labelBorderWidth);
            this.groupBoxBorder.Controls.Add(this.labelBorderStyle);
            this.groupBoxBorder.Controls.Add(this.numericUpDownborderWidth);
            this.groupBoxBorder.Controls.Add(this.comboBoxBorderStyle);
            resources.ApplyResources(this.groupBoxBorder, "groupBoxBorder");
            this.groupBoxBorder.Name = "groupBoxBorder";
            this.groupBoxBorder.TabStop = false;
            // 
            // panelBorderColor
            // 
            this.panelBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panelBorderColor, "panelBorderColor");
            this.panelBorderColor.Name = "panelBorderColor";
            // 
            // buttonLineColor
            // 
            resources.ApplyResources(this.buttonLineColor, "buttonLineColor");
            this.buttonLineColor.Name = "buttonLineColor";
            this.buttonLineColor.Click += new System.EventHandler(this.buttonLineColor_Click);
            // 
            // labelBorderColor
            // 
            resources.ApplyResources(this.labelBorderColor, "labelBorderColor");
            this.labelBorderColor.Name = "labelBorderColor";
            // 
            // labelBorderWidth
            // 
            resources.ApplyResources(this.labelBorderWidth, "labelBorderWidth");
            this.labelBorderWidth.Name = "labelBorderWidth";
            // 
            // labelBorderStyle
            // 
            resources.ApplyResources(this.labelBorderStyle, "labelBorderStyle");
            this.labelBorderStyle.Name = "labelBorderStyle";
            // 
            // numericUpDownborderWidth
            // 
            resources.ApplyResources(this.numericUpDownborderWidth, "numericUpDownborderWidth");
            this.numericUpDownborderWidth.Name = "numericUpDownborderWidth";
            this.numericUpDownborderWidth.ValueChanged += new System.EventHandler(this.numericUpDownborderWidth_ValueChanged);
            this.numericUpDownborderWidth.Leave += new System.EventHandler(this.numericUpDownborderWidth_Leave);
            this.numericUpDownborderWidth.TextChanged += new System.EventHandler(this.numericUpDownborderWidth_TextChanged);
            // 
            // comboBoxBorderStyle
            // 
            this.comboBoxBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBorderStyle, "comboBoxBorderStyle");
            this.comboBoxBorderStyle.Name = "comboBoxBorderStyle";
            this.comboBoxBorderStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxBorderStyle_SelectedIndexChanged);
            // 
            // groupBoxFont
            // 
            this.groupBoxFont.Controls.Add(this.buttonFontSelect);
            this.groupBoxFont.Controls.Add(this.panelFontColor);
            this.groupBoxFont.Controls.Add(this.buttonFontColor);
            this.groupBoxFont.Controls.Add(this.labelFont);
            this.groupBoxFont.Controls.Add(this.checkBoxFontAutoSize);
            this.groupBoxFont.Controls.Add(this.labelFontColor);
            this.groupBoxFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBoxFont, "groupBoxFont");
            this.groupBoxFont.Name = "groupBoxFont";
            this.groupBoxFont.TabStop = false;
            // 
            // buttonFontSelect
            // 
            resources.ApplyResources(this.buttonFontSelect, "buttonFontSelect");
            this.buttonFontSelect.Name = "buttonFontSelect";
            this.buttonFontSelect.Click += new System.EventHandler(this.buttonFontSelect_Click);
            // 
            // panelFontColor
            // 
            this.panelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panelFontColor, "panelFontColor");
            this.panelFontColor.Name = "panelFontColor";
            // 
            // buttonFontColor
            // 
            resources.ApplyResources(this.buttonFontColor, "buttonFontColor");
            this.buttonFontColor.Name = "buttonFontColor";
            this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
            // 
            // labelFont
            // 
            resources.ApplyResources(this.labelFont, "labelFont");
            this.labelFont.Name = "labelFont";
            // 
            // checkBoxFontAutoSize
            // 
            resources.ApplyResources(this.checkBoxFontAutoSize, "checkBoxFontAutoSize");
            this.checkBoxFontAutoSize.Name = "checkBoxFontAutoSize";
            this.checkBoxFontAutoSize.CheckedChanged += new System.EventHandler(this.checkBoxFontAutoSize_CheckedChanged);
            // 
            // labelFontColor
            // 
            resources.ApplyResources(this.labelFontColor, "labelFontColor");
            this.labelFontColor.Name = "labelFontColor";
            // 
            // groupBoxSample
            // 
            this.groupBoxSample.Controls.Add(this.chartSample);
            resources.ApplyResources(this.groupBoxSample, "groupBoxSample");
            this.groupBoxSample.Name = "groupBoxSample";
            this.groupBoxSample.TabStop = false;
            // 
            // chartSample
            // 
            lineAnnotation1.AllowMoving = false;
            lineAnnotation1.AllowResizing = false;
            lineAnnotation1.AllowSelecting = false;
            lineAnnotation1.AllowTextEditing = false;
            lineAnnotation1.Height = 0D;
            lineAnnotation1.Name = "Line";
            lineAnnotation1.Width = 100D;
            lineAnnotation1.X = 0D;
            lineAnnotation1.Y = 50D;
            textAnnotation1.AllowMoving = false;
            textAnnotation1.AllowResizing = false;
            textAnnotation1.AllowSelecting = false;
            textAnnotation1.AllowTextEditing = false;
            textAnnotation1.Height = 90D;
            textAnnotation1.Name = "Text";
            textAnnotation1.Text = "Text";
            textAnnotation1.Width = 90D;
            textAnnotation1.X = 5D;
            textAnnotation1.Y = 5D;
            this.chartSample.Annotations.Add(lineAnnotation1);
            this.chartSample.Annotations.Add(textAnnotation1);
            this.chartSample.BackColor = System.Drawing.SystemColors.Control;
            legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); //'#404040'
            legend1.Enabled = false;
            legend1.Name = "Legend";
            this.chartSample.Legends.Add(legend1);
            resources.ApplyResources(this.chartSample, "chartSample");
            this.chartSample.Name = "chartSample";
            this.chartSample.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            // 
            // AppearanceProperties
            // 
            this.Controls.Add(this.groupBoxFont);
            this.Controls.Add(this.groupBoxBorder);
            this.Controls.Add(this.groupBoxBackground);
            this.Controls.Add(this.groupBoxSample);
            this.Name = "AppearanceProperties";
            resources.ApplyResources(this, "$this");
            this.groupBoxBackground.ResumeLayout(false);
            this.groupBoxBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownborderWidth)).EndInit();
            this.groupBoxFont.ResumeLayout(false);
            this.groupBoxSample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartSample)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Owner-draws each gradient entry as a 20-pixel swatch followed by its text. The swatch is
		/// painted from the current back colors, so the list previews the colors the user has
		/// picked.
		/// </summary>
		private void comboBoxBackGradient_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();

			if(e.Index >= 0)
			{
				// Fill color rectangle
				Rectangle colorRect;
				if(((System.Windows.Forms.ComboBox)sender).RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				{
					// In right-to-left mode the swatch hugs the right edge with a 2-pixel inset.
					// For example, Bounds X 0 and width 150 give a swatch at X 128 that is 20
					// wide, and the Y + 2 offset with Height - 4 leaves 2 pixels above and below.
					colorRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 2 - 20, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
				}
				else
				{
					colorRect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
				}

				// The index is turned back into its enum value through the original, untranslated
				// item name.
				GradientType gradientType = (GradientType)System.Enum.Parse(typeof(GradientType), comboBoxBackGradient.GetOriginalItem(e.Index));
				Brush brush = null;
				if(gradientType != GradientType.None)
				{
					// The gradient brush spans the whole item bounds, not just the swatch, so the
					// swatch shows the part of the gradient that falls under it. The None entry
					// uses a solid brush in the start color.
					brush = this.chart.common.graph.GetGradientBrush(e.Bounds, this.backColor, this.backColor2, gradientType);
				}
				else
				{
					brush = new SolidBrush(this.backColor);
				}
				e.Graphics.FillRectangle(brush, colorRect);
				e.Graphics.DrawRectangle(Pens.Black, colorRect);
				// The brush is disposed right after use because a new one is made for every item
				// drawn.
				brush.Dispose();

				// Adjust and draw text
				if(((System.Windows.Forms.ComboBox)sender).RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				{
					StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft);
					try
					{
						SizeF textSize = e.Graphics.MeasureString(comboBoxBackGradient.Items[e.Index].ToString(), comboBoxBackGradient.Font, 1000, format);
						// The text ends 2 pixels left of the swatch. For example, Bounds X 0,
						// width 150 and a measured text width of 60 give X = 150 - 2 - 20 - 2 - 60
						// = 66 and width 62. The width of 1000 passed to the measure call caps the
						// layout width.
						Rectangle textRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 2 - 20 - 2 - (int)textSize.Width, e.Bounds.Y, (int)textSize.Width + 2, e.Bounds.Height);
                        e.Graphics.DrawString(comboBoxBackGradient.Items[e.Index].ToString(), comboBoxBackGradient.Font, new SolidBrush(e.ForeColor), textRect, format);
					}
					finally
					{
						if (format != null)
							format.Dispose();
					}
				}
				else
				{
					// In left-to-right mode the text starts at X + 25, which is the 2-pixel inset
					// plus the 20-pixel swatch plus a 3-pixel gap.
					Rectangle textRect = new Rectangle(e.Bounds.X + 25, e.Bounds.Y, e.Bounds.Width - 22, e.Bounds.Height);
                    e.Graphics.DrawString(comboBoxBackGradient.Items[e.Index].ToString(), comboBoxBackGradient.Font, new SolidBrush(e.ForeColor), textRect);
				}

			}
			// The focus rectangle is drawn last so that it sits on top of the swatch and the text.
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Sets the item height to at least one line of the combo's font, measured with a single
		/// "O".
		/// </summary>
		private void comboBoxBackGradient_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			SizeF textSize = e.Graphics.MeasureString("O", comboBoxBackGradient.Font);
			e.ItemHeight = (int)Math.Max(e.ItemHeight, textSize.Height);
		}

		/// <summary>
		/// Same layout as the gradient combo, with the swatch filled by a hatch brush made from
		/// both back colors. The None entry uses a solid brush in the start color.
		/// </summary>
		private void comboBoxBackHatching_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();

			if(e.Index >= 0)
			{
				// Fill color rectangle
				Rectangle colorRect;
				if(((System.Windows.Forms.ComboBox)sender).RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				{
					// The right-to-left swatch uses the same 2-pixel inset and 20-pixel width as
					// the gradient combo.
					colorRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 2 - 20, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
				}
				else
				{
					colorRect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
				}

				// The original item name at this index is parsed back into the hatch enum value.
				ChartHatchStyle hatchStyle = (ChartHatchStyle)System.Enum.Parse(typeof(ChartHatchStyle), comboBoxBackHatching.GetOriginalItem(e.Index));
				Brush brush = null;
				if(hatchStyle != ChartHatchStyle.None)
				{
					brush = this.chart.common.graph.GetHatchBrush(hatchStyle, this.backColor, this.backColor2);
				}
				else
				{
					brush = new SolidBrush(this.backColor);
				}
				e.Graphics.FillRectangle(brush, colorRect);
				e.Graphics.DrawRectangle(Pens.Black, colorRect);
				brush.Dispose();

				// Adjust and draw text
				if(((System.Windows.Forms.ComboBox)sender).RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				{
					StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft);
					try
					{
						// The text rectangle math matches the gradient combo, so both combos line
						// up.
						SizeF textSize = e.Graphics.MeasureString(comboBoxBackHatching.Items[e.Index].ToString(), comboBoxBackHatching.Font, 1000, format);
						Rectangle textRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 2 - 20 - 2 - (int)textSize.Width, e.Bounds.Y, (int)textSize.Width + 2, e.Bounds.Height);
                        e.Graphics.DrawString(comboBoxBackHatching.Items[e.Index].ToString(), comboBoxBackHatching.Font, new SolidBrush(e.ForeColor), textRect, format);
					}
					finally
					{
						if (format != null)
							format.Dispose();
					}
				}
				else
				{
					Rectangle textRect = new Rectangle(e.Bounds.X + 25, e.Bounds.Y, e.Bounds.Width - 22, e.Bounds.Height);
                    e.Graphics.DrawString(comboBoxBackHatching.Items[e.Index].ToString(), comboBoxBackHatching.Font, new SolidBrush(e.ForeColor), textRect);
				}


			}
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Same height rule as the gradient combo: at least one line of the combo's font.
		/// </summary>
		private void comboBoxBackHatching_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			SizeF textSize = e.Graphics.MeasureString("O", comboBoxBackHatching.Font);
			e.ItemHeight = (int)Math.Max(e.ItemHeight, textSize.Height);
		}

		/// <summary>
		/// The color handlers open a picker owned by Parent.Parent, so the page has to sit two
		/// containers deep. The picker starts from the current color, and OK updates the swatch,
		/// the field and the flag. The preview is set after the dialog either way, and on Cancel it
		/// simply gets the unchanged value again.
		/// </summary>
		private void buttonBackColor2_Click(object sender, System.EventArgs e)
		{
			TranslucentColorPicker colorPicker = new TranslucentColorPicker(this.chart);
			colorPicker.color = this.backColor2;
			if(colorPicker.ShowDialog(this.Parent.Parent) == System.Windows.Forms.DialogResult.OK)
			{
				this.panelBackColor2.BackColor = colorPicker.color;
				this.backColor2 = colorPicker.color;
				this.backStyleChanged = true;
			}
			this.chartSample.BackGradientEndColor = this.backColor2;
		}

		/// <summary>
		/// The preview target follows the background group's enabled state, the same rule
		/// SetContext uses: the chart border when it is enabled, the line annotation otherwise.
		/// </summary>
		private void buttonLineColor_Click(object sender, System.EventArgs e)
		{
			TranslucentColorPicker colorPicker = new TranslucentColorPicker(this.chart);
			colorPicker.color = this.lineColor;
			if(colorPicker.ShowDialog(this.Parent.Parent) == System.Windows.Forms.DialogResult.OK)
			{
				this.panelBorderColor.BackColor = colorPicker.color;
				this.lineColor = colorPicker.color;
				this.lineStyleChanged = true;
			}
			if(this.groupBoxBackground.Enabled)
			{
				this.chartSample.BorderLineColor = this.lineColor;
			}
			else
			{
				this.chartSample.Annotations[0].LineColor = this.lineColor;
			}
		}

		/// <summary>
		/// A new font color is previewed on the text annotation and marks only the font color
		/// group.
		/// </summary>
		private void buttonFontColor_Click(object sender, System.EventArgs e)
		{
			TranslucentColorPicker colorPicker = new TranslucentColorPicker(this.chart);
			colorPicker.color = this.fontColor;
			if(colorPicker.ShowDialog(this.Parent.Parent) == System.Windows.Forms.DialogResult.OK)
			{
				this.panelFontColor.BackColor = colorPicker.color;
				this.fontColor = colorPicker.color;
				this.fontColorChanged = true;
			}
			this.chartSample.Annotations[1].TextColor = this.fontColor;
		}

		/// <summary>
		/// Back color handler with the same flow as the end-color one. It sets backStyleChanged, so
		/// on apply the end color, gradient and hatch are rewritten too.
		/// </summary>
		private void buttonBackColor_Click_1(object sender, System.EventArgs e)
		{
			TranslucentColorPicker colorPicker = new TranslucentColorPicker(this.chart);
			colorPicker.color = this.backColor;
			if(colorPicker.ShowDialog(this.Parent.Parent) == System.Windows.Forms.DialogResult.OK)
			{
				this.panelBackColor.BackColor = colorPicker.color;
				this.backColor = colorPicker.color;
				this.backStyleChanged = true;
			}

			this.chartSample.BackColor = this.backColor;
		}

		/// <summary>
		/// Gradient and hatch cancel each other out. A user pick here sets the hatch to None with
		/// loadingData raised, so that the nested hatch handler does not set gradient back to None.
		/// That handler's preview update still runs, so the preview loses its hatch as well.
		/// </summary>
		private void comboBoxBackGradient_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If not loading data
			if(!this.loadingData)
			{
				this.backStyleChanged = true;

				// Set Hatching to none
				this.loadingData = true;
                // This relies on both enums having a member named None, which the drawing code
                // also compares against.
                this.comboBoxBackHatching.SetSelectedItem("None");
				this.loadingData = false;
			}
			// SelectedItem can be null when nothing is selected yet, and then the preview is left
			// unchanged.
			if(comboBoxBackGradient.SelectedItem != null)
			{
				this.chartSample.BackGradientType = (GradientType)System.Enum.Parse(typeof(GradientType), comboBoxBackGradient.GetOriginalItem((string)comboBoxBackGradient.SelectedItem));
			}
		}

		/// <summary>
		/// Mirror of the gradient handler: a user pick resets the gradient to None without the
		/// change bouncing back.
		/// </summary>
		private void comboBoxBackHatching_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If not loading data
			if(!this.loadingData)
			{
				this.backStyleChanged = true;

				// Set gradient to none
				this.loadingData = true;
                this.comboBoxBackGradient.SetSelectedItem("None");
				this.loadingData = false;
			}

			if(comboBoxBackHatching.SelectedItem != null)
			{
				this.chartSample.BackHatchStyle = (ChartHatchStyle)System.Enum.Parse(typeof(ChartHatchStyle), comboBoxBackHatching.GetOriginalItem((string)comboBoxBackHatching.SelectedItem));
			}
		}

		/// <summary>
		/// A style change counts as a border edit only when made by the user. The preview still
		/// follows loads from code too.
		/// </summary>
		private void comboBoxBorderStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!loadingData)
			{
				this.lineStyleChanged = true;
			}

			if(this.groupBoxBackground.Enabled)
			{
				this.chartSample.BorderLineStyle = (ChartDashStyle)System.Enum.Parse(typeof(ChartDashStyle), comboBoxBorderStyle.GetOriginalItem((string)comboBoxBorderStyle.SelectedItem));
			}
			else
			{
				this.chartSample.Annotations[0].LineStyle = (ChartDashStyle)System.Enum.Parse(typeof(ChartDashStyle), comboBoxBorderStyle.GetOriginalItem((string)comboBoxBorderStyle.SelectedItem));
			}
		}

		/// <summary>
		/// Updates the width on whichever preview element currently shows the border, chosen by the
		/// background group's state.
		/// </summary>
		private void numericUpDownborderWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if(!loadingData)
			{
				this.lineStyleChanged = true;
			}

			if(this.groupBoxBackground.Enabled)
			{
				this.chartSample.BorderLineWidth = (int)numericUpDownborderWidth.Value;
			}
			else
			{
				this.chartSample.Annotations[0].LineWidth = (int)numericUpDownborderWidth.Value;
			}
		}

		/// <summary>
		/// Typing in the spinner raises TextChanged before the value is committed, so the border
		/// group is marked as changed right away.
		/// </summary>
		private void numericUpDownborderWidth_TextChanged(object sender, System.EventArgs e)
		{
			if(!loadingData)
			{
				this.lineStyleChanged = true;
			}
		}

		/// <summary>
		/// On leaving the spinner after an edit, the value-change handler runs again so the preview
		/// picks up the final width.
		/// </summary>
		private void numericUpDownborderWidth_Leave(object sender, System.EventArgs e)
		{
			if(!loadingData && this.lineStyleChanged)
			{
				numericUpDownborderWidth_ValueChanged(sender, e);
			}
		}

		/// <summary>
		/// The checkbox shares fontChanged with the font picker, so applying it also rewrites the
		/// font itself.
		/// </summary>
		private void checkBoxFontAutoSize_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!loadingData)
			{
				this.fontChanged = true;
			}
		}

		/// <summary>
		/// The dialog starts from the current font. OK replaces it and marks the font group as
		/// changed, and the preview text takes the result either way.
		/// </summary>
		private void buttonFontSelect_Click(object sender, System.EventArgs e)
		{
			fontDialog.Font = font;
			if(fontDialog.ShowDialog(this.Parent.Parent) == System.Windows.Forms.DialogResult.OK)
			{
				this.font = fontDialog.Font;
				this.fontChanged = true;
			}
			
			this.chartSample.Annotations[1].TextFont = font;
		}
    }
}
