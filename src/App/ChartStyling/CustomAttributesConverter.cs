using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Globalization;

// Dundas Charting classes
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

namespace App.ChartStyling
{
    /// <summary>
    /// <c>CustomAttributesConverter</c> class.
    /// </summary>
	internal class CustomAttributesConverter : TypeConverter
    {
        //================================================================
        //						Class Constructor/Destructor
        //================================================================
		
        /// <summary>
        /// <c>CustomAttributesConverter</c> constructor.
        /// </summary>
		public CustomAttributesConverter() 
        {
        }

        //================================================================
        //						Class Implemented Methods
        //================================================================

        /// <summary>
        /// Overridden to allow conversion from string to iconverter object.
        /// </summary>
        /// <param name="context">Context object.</param>
        /// <param name="sourceType">Type object.</param>
        /// <returns>Returns <c>bool</c></returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
        {
            if (sourceType == typeof(String)) 
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
		}
		
        /// <summary>
        /// Overridden to allow conversion to CustomAttributes.
        /// </summary>
        /// <param name="context">Context object.</param>
        /// <param name="destinationType">Destination type object.</param>
        /// <returns>Returns <c>bool</c></returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            if (destinationType == typeof(CustomAttributes))
            {
                return true;
            }
			return base.CanConvertTo(context, destinationType);
		}

        /// <summary>
        /// Overridden to ConvertTo string.
        /// </summary>
        /// <param name="context">Context object.</param>
        /// <param name="culture">Culture object.</param>
        /// <param name="value">Value object.</param>
        /// <param name="destinationType">Destination type object.</param>
        /// <returns>Returns <c>object</c></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
        {
            if (destinationType == typeof(String)) 
            {
                // The grid text is the owner's raw custom-attribute string, not a rebuilt list of
                // the typed values.
                return ((CustomAttributes)value).Owner.CustomAttributes;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Overridden to convert from string to CustomAttributes object.
        /// </summary>
        /// <param name="context">Context object.</param>
        /// <param name="culture">Culture object.</param>
        /// <param name="value">Value object.</param>
        /// <returns>Returns <c>object</c></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
        {
            // Only a string can be applied, and only with a context instance. Anything else falls
            // to the base converter, which throws for unsupported input.
            if (value is string && context != null && context.Instance != null) 
            {
                if (context.Instance is DataPointAttributes) 
                {
                    ((DataPointAttributes)context.Instance).CustomAttributes = (string)value;
				    return new CustomAttributes((DataPointAttributes)context.Instance);
                }
                else if (context.Instance is Array)
                {
                    // For a multi-selection, the same string is written to every
                    // DataPointAttributes in the array. The wrapper returned is built around the
                    // last one found.
                    DataPointAttributes attributeObject = null;
                    IEnumerator arrayEnumerator = ((Array)context.Instance).GetEnumerator();
                    while(arrayEnumerator.MoveNext())
				    {
					    object arrayObject = arrayEnumerator.Current;
					    if (arrayObject is DataPointAttributes) 
					    {
						    attributeObject = (DataPointAttributes)arrayObject;
                            attributeObject.CustomAttributes = (string)value;
					    }
				    }
				    // If the array holds no DataPointAttributes, nothing is written and the base
				    // converter handles the value.
				    if(attributeObject != null) 
				    {
					    return new CustomAttributes(attributeObject);
				    }
                }
            }
			return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Enables the use of the <c>PropertyGrid</c> on the custom attributes.
        /// </summary>
        /// <param name="context">Context object.</param>
        /// <returns>Returns <c>bool</c></returns>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
        {
            return true;
		}
		
        /// <summary>
        /// For design time editing of the Custom Attributes, populates the <c>PropertyGrid</c>.
        /// </summary>
        /// <param name="context">Context object.</param>
        /// <param name="obj">Object containing the data being converted</param>
        /// <param name="attributes">Type Attributes.</param>
		/// <returns>Returns <c>PropertyDescriptorCollection</c></returns>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object obj, Attribute[] attributes) 
        {
			// An empty collection is returned when the object is not CustomAttributes or there is
			// no context.
			PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);

            CustomAttributes customAttributes = obj as CustomAttributes;
            if (customAttributes != null && context != null)
            {
			    // Get custom attributes info object
                Series series = customAttributes.Owner is Series ? (Series)customAttributes.Owner : customAttributes.Owner.Series;
                // Without a chart, service container and chart picture the registry cannot be
                // reached, and an empty collection is returned.
                if (series != null && series.chart != null && series.chart.serviceContainer != null ) 
                {
                    CustomAttributeRegistry infoCollection = (CustomAttributeRegistry)series.chart.serviceContainer.GetService(typeof(CustomAttributeRegistry));

                    // Add attribute for all registered properties
                    foreach (CustomAttributeInfo customAttributeInfo in infoCollection.CustomAttributesInfo) 
				    {
                        // An attribute is offered only if it matches the selection in three ways:
                        // it applies to the point or series kind, it applies to the 2D or 3D mode,
                        // and it applies to at least one of the selected chart types.
                        if(this.CanCreateProperty(customAttributeInfo, context.Instance))
                        {
                            // Get attributes
                            Attribute[] attributeArray = this.GetInfoAttributes(customAttributeInfo);

                            // Add property
                            PropertyDescriptor logProp0 = new CustomAttributePropertyDescriptor( typeof(CustomAttributes), customAttributeInfo.Name, customAttributeInfo.ValueType, attributeArray, customAttributeInfo);
                            properties.Add(logProp0);
					    }
                    }

                    // Create CustomAttribute string property
                    Attribute[] stringPropertyAttributes = new Attribute[] { new System.ComponentModel.NotifyParentPropertyAttribute(true), 
                                                                             new System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All),
                                                                             new System.ComponentModel.DescriptionAttribute(StringDecoder.Decode("ᒾᓜᓎᓛᒉᓍᓎᓏᓒᓗᓎᓍᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᓜᒉᓜᓙᓎᓌᓒᓏᓒᓎᓍᒉᓊᓜᒣᒉᒪᓝᓝᓛᒷᓊᓖᓎᒚᒦᒿᓊᓕᓞᓎᒚᒕᒉᒪᓝᓝᓛᒷᓊᓖᓎᒛᒦᒿᓊᓕᓞᓎᒛᒕᒉᒗᒗᒗ"))};
                    // This string property is added after the typed ones and has no info object.
                    // Because of that, GetValue returns the raw text for it and ValidateRange
                    // skips it.
                    PropertyDescriptor logProp = new CustomAttributePropertyDescriptor(typeof(CustomAttributes), StringDecoder.Decode("ᒾᓜᓎᓛᒭᓎᓏᓒᓗᓎᓍ"), typeof(String), stringPropertyAttributes, null);

                    // Add the new CustomAttributes property to the list
                    properties.Add(logProp);
                }
            }
            return properties;
        }

        /// <summary>
        /// Returns true if custom attribute can be created.
        /// </summary>
        /// <param name="customAttributeInfo">Custom attribute info.</param>
        /// <param name="instance">Instance of object to check against custom attribute info.</param>
        /// <returns></returns>
        private bool CanCreateProperty(CustomAttributeInfo customAttributeInfo, object instance)
        {
            // Check DataPoint / Series
            if((this.IsSeries(instance) && customAttributeInfo.AppliesToDataPoint) ||
                    (!this.IsSeries(instance) && customAttributeInfo.AppliesToSeries))
            {
                // Check 2D / 3D
                if ((this.Is3D(instance) && customAttributeInfo.AppliesTo3D) ||
                        (!this.Is3D(instance) && customAttributeInfo.AppliesTo2D))
                {
                    // Get series chart type
                    SeriesChartType[] chartTypes = this.GetSeriesChartTypes(instance);
                    foreach (SeriesChartType chartType in chartTypes)
                    {
                        foreach (SeriesChartType infoChartType in customAttributeInfo.AppliesToChartType)
                        {
                            if (infoChartType == chartType)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if object is attributed object.
        /// </summary>
        /// <param name="obj">Object to check.</param>
        /// <returns>True if attributed object.</returns>
        private bool IsSeries(object obj)
        {
            // This returns false when the instance is a Series, or an array whose first element is
            // a Series. It returns true for anything else, including an empty array. Only element
            // 0 is inspected.
            if (obj is Series)
            {
                return false;
            }
            if (obj is Array)
            {
                if (((Array)obj).Length > 0)
                {
                    if (((Array)obj).GetValue(0) is Series)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true if chart area of passed in DataPointAttribtues is 3D.
        /// </summary>
        /// <param name="obj">DataPointAttributes object.</param>
        /// <returns></returns>
        private bool Is3D(object obj)
        {
            // Get series
            Series[] seriesArray = this.GetSeriesArray(obj);
            // One 3D area among the selected series is enough to treat the whole selection as 3D.
            // An empty selection is treated as 2D.
            foreach (Series series in seriesArray)
            {
                // Get chart area
                ChartArea chartArea = series.chart.ChartAreas[series.ChartArea];
                if (chartArea.Area3DStyle.Enable3D)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get Series array from a data point attributes object.
        /// </summary>
        /// <param name="obj">DataPointAttributes object</param>
        /// <returns>Series array.</returns>
        private Series[] GetSeriesArray(object obj)
        {
            // An empty array, or an array whose first element is neither a Series nor a
            // DataPointAttributes, yields no series. CanCreateProperty then finds no matching
            // chart type and offers nothing.
            Series[] seriesArray = new Series[0];
            if (obj is Array)
            {
                if (((Array)obj).Length > 0)
                {
                    if (((Array)obj).GetValue(0) is Series)
                    {
                        seriesArray = new Series[((Array)obj).Length];
                        ((Array)obj).CopyTo(seriesArray, 0);
                    }
                    else if (((Array)obj).GetValue(0) is DataPointAttributes)
                    {
                        // For an array of points, only the first point's series is used, so the
                        // chart type and 3D checks follow that one series.
                        seriesArray = new Series[1];
                        seriesArray[0] = ((DataPointAttributes)((Array)obj).GetValue(0)).Series;
                    }
                }
            }
            else if (obj is Series)
            {
                seriesArray = new Series[1];
                seriesArray[0] = (Series)obj;
            }
            else if (obj is DataPointAttributes)
            {
                seriesArray = new Series[1];
                seriesArray[0] = ((DataPointAttributes)obj).Series;
            }
            return seriesArray;
        }

        /// <summary>
        /// Gets series chart types from series.
        /// </summary>
        /// <param name="instance">DataPointAttributes object</param>
        /// <returns>SeriesChartType array.</returns>
        private SeriesChartType[] GetSeriesChartTypes(object instance)
        {
            // Get series array
            Series[] seriesArray = this.GetSeriesArray(instance);

            // Get series chart types
            int seriesIndex = 0;
            // The array holds one chart type per series, in series order.
            SeriesChartType[] chartTypes = new SeriesChartType[seriesArray.Length];
            foreach (Series series in seriesArray)
            {
                chartTypes[seriesIndex++] = series.Type;
            }

            return chartTypes;
        }

        /// <summary>
        /// Gets attributes from CustomAttributeInfo object.
        /// </summary>
        /// <param name="customAttributeInfo">CustomAttributeInfo instance.</param>
        /// <returns>Attribute array.</returns>
        private Attribute[] GetInfoAttributes(CustomAttributeInfo customAttributeInfo)
        {
			DefaultValueAttribute attributeDefaultValue = null;
			// The default must already have the value type, or be a string that
			// DefaultValueAttribute can convert to it. Any other default type throws while the
			// grid is being populated.
			if(customAttributeInfo.DefaultValue.GetType() == customAttributeInfo.ValueType) 
			{
                attributeDefaultValue = new DefaultValueAttribute( customAttributeInfo.DefaultValue);
			}
			else if(customAttributeInfo.DefaultValue is string)
			{
				attributeDefaultValue = new DefaultValueAttribute( customAttributeInfo.ValueType, (string)customAttributeInfo.DefaultValue);
			}
			else
			{
				throw (new InvalidOperationException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓍᓎᓏᓊᓞᓕᓝᒉᓟᓊᓕᓞᓎᒉᓝᓢᓙᓎᒗ")));
			}			

			System.Collections.ArrayList attributeList = new System.Collections.ArrayList();
			attributeList.Add( new System.ComponentModel.NotifyParentPropertyAttribute(true) );
			attributeList.Add( new System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All) );
			attributeList.Add( new System.ComponentModel.DescriptionAttribute(customAttributeInfo.Description) );
			// The default is added last so the grid can tell default values from changed ones and
			// show changed values in bold.
			attributeList.Add( attributeDefaultValue );

			int index = 0;
			Attribute[] attributeArray = new Attribute[attributeList.Count];
			foreach (Attribute attribute in attributeList)
			{
				attributeArray[index++] = attribute;
			}
            return attributeArray;
        }

        //================================================================
        //						Internal DataPointAttributes Classes
        //================================================================

        /// <summary>
        /// <c>CustomAttributePropertyDescriptor</c> class.
        /// </summary>
        protected class CustomAttributePropertyDescriptor : System.ComponentModel.TypeConverter.SimplePropertyDescriptor
        {
		    //================================================================
		    //						Class Implemented Methods
		    //================================================================
		
		    /// <summary>
		    /// Constructor
		    /// </summary>
		    /// <param name="componentType">Component type</param>
            /// <param name="name">Property name</param>
		    /// <param name="propertyType">Property type</param>
		    /// <param name="attributes">Property attributes</param>
            /// <param name="customAttributeInfo">Custom attribute info object</param>
            public CustomAttributePropertyDescriptor(Type componentType, string name, Type propertyType, System.Attribute[] attributes, CustomAttributeInfo customAttributeInfo)
			    : base(componentType, name, propertyType, attributes)
		    {
                _name = name;
                _customAttributeInfo = customAttributeInfo;
            }
		
		    /// <summary>
		    /// Overridden to get the value 
		    /// </summary>
		    /// <param name="component">Component object</param>
            /// <returns>Returns <c>object</c></returns>
            public override object GetValue(object component)
            {
			    CustomAttributes customAttributes = component as CustomAttributes;

                //***********************************************
                // Handle CustomAttributes string property
                if (_name == StringDecoder.Decode("ᒾᓜᓎᓛᒭᓎᓏᓒᓗᓎᓍ"))
                {
                    return customAttributes.GetAttributeString();
                }

                object propertyValue = null;

			    // The owner indexer gives the stored text. Null or an empty string means the
			    // attribute is unset.
			    string attributeValue = customAttributes.Owner[_name];

                // Show custom attributes values
                if (_customAttributeInfo != null)
                {
                    // If empty string or null use default value supplied by the CustomAttribute
                    if (attributeValue == null || attributeValue.Length == 0)
                    {
                        // Unset attributes show the registered default converted to the value
                        // type, so the grid never shows them as blank.
                        propertyValue = this.ConvertValue(_customAttributeInfo.DefaultValue);
                    }
                    else
                    {
                        // Convert the attribute value
                        propertyValue = this.ConvertValue(attributeValue);
                    }
                }
                else
                {
                    // Show unknown property string vsalues
                    propertyValue = attributeValue;
                }

			    return propertyValue;
            }

		    /// <summary>
		    /// Overridden to set the value.
		    /// </summary>
		    /// <param name="component">Component object</param>
		    /// <param name="value">Value to set</param>
            public override void SetValue(object component, object value)
            {
			    // Set property value
                this.ValidateRange(_name, value);

			    string stringAttributeValue = this.ValueToString(value);

			    CustomAttributes customAttributes = component as CustomAttributes;

                //***********************************************
                // Handle CustomAttributes string property
                if (_name == StringDecoder.Decode("ᒾᓜᓎᓛᒭᓎᓏᓒᓗᓎᓍ"))
                {
                    // The edited text is appended to the existing attributes rather than replacing
                    // them.
                    customAttributes.AppendCustomAttributes(stringAttributeValue);
                }
                else
                {
                    //***********************************************
                    // If callout shrink attribute, check that it holds two float values.
                    bool setAttribute = true;
                    // The attribute value is expected to be two parts separated by a colon, each
                    // parsing as a float. Any other count of parts, or a part that does not parse,
                    // raises an ArgumentException before anything is written to the owner.
                    if (this.Name == StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ"))
                    {
                        string[] callloutShrinkPercentages = stringAttributeValue.Split(new char[] { ':' });
                        if (callloutShrinkPercentages.Length != 2)
                        {
                            throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, StringDecoder.Decode("ᒪᓝᓝᓛᓒᓋᓞᓝᓎᒉᓤᒙᓦᒉᓜᓑᓘᓞᓕᓍᒉᓑᓊᓟᓎᒉᒛᒉᓏᓕᓘᓊᓝᒉᓟᓊᓕᓞᓎᓜᒉᓍᓎᓕᓒᓖᓒᓝᓎᓍᒉᓠᓒᓝᓑᒉᓌᓘᓕᓞᓖᓗᒗ"), StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")));
                        }
                        for (int i = 0; i < callloutShrinkPercentages.Length; i++)
                        {
                            float temp;
                            if (!float.TryParse(callloutShrinkPercentages[i], out temp))
                            {
                                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, StringDecoder.Decode("ᒪᓝᓝᓛᓒᓋᓞᓝᓎᒉᓤᒙᓦᒉᓜᓑᓘᓞᓕᓍᒉᓑᓊᓟᓎᒉᒛᒉᓏᓕᓘᓊᓝᒉᓟᓊᓕᓞᓎᓜᒉᓍᓎᓕᓒᓖᓒᓝᓎᓍᒉᓠᓒᓝᓑᒉᓌᓘᓕᓞᓖᓗᒗ"), StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")));
                            }
                        }
                    }

                    //***********************************************
                    // If default value, remove custom attribute

                    if (this.IsDefaultValue(stringAttributeValue))
                    {
                        // Only remove from data point if not set on series
                        if (!(customAttributes.Owner is DataPoint) || !((DataPoint)customAttributes.Owner).Series.IsAttributeSet(_name))
                        {
                            // Deleting is skipped when the attribute was never set. In that case
                            // setAttribute stays true and the default string is written
                            // explicitly.
                            if (customAttributes.Owner.IsAttributeSet(_name))
                            {
                                customAttributes.Owner.DeleteAttribute(_name);
                                setAttribute = false;
                            }
                        }
                    }

                    if (setAttribute)
                    {
                        customAttributes.Owner[_name] = stringAttributeValue;
                    }
                }

                // Refresh custom attributes object
			    customAttributes.Owner.CustomAttributes = customAttributes.Owner.CustomAttributes;
            }

            //================================================================
            //						Class Public Methods
            //================================================================

            /// <summary>
            ///  Returns true if passed in value is the default value.
            /// </summary>
            /// <param name="attributeValue">Attribute value.</param>
            /// <returns>Returns <c>bool</c>.</returns>
            public bool IsDefaultValue(string attributeValue)
            {
                // The comparison ignores case, so "True" and "true" both count as the default for
                // a bool attribute.
                string defaultValue = this.ValueToString(_customAttributeInfo.DefaultValue);
                return string.Compare(attributeValue, defaultValue, true) == 0;
            }

            /// <summary>
            /// Gets property grid value.
            /// </summary>
            /// <param name="attributeValue">Attribute value.</param>
            /// <returns>Property grid value.</returns>
            public object ConvertValue(object attributeValue)
            {                
			    object propertyGridValue = null;
                // A null input gives null. A string input with an unsupported value type throws
                // InvalidOperationException.
                if(attributeValue != null)
                {
                    // If valuetype is the same as the value type, return attribute value
                    if (_customAttributeInfo.ValueType == attributeValue.GetType())
                    {
                        return attributeValue;
                    }

                    // Check for a string value
                    if (attributeValue is string)
                    {
                        string stringAttributeValue = (string)attributeValue;
                        if (_customAttributeInfo.ValueType == typeof(String))
                        {
                            propertyGridValue = stringAttributeValue;
                        }
                        else if (_customAttributeInfo.ValueType == typeof(float))
                        {
                            // Numbers are parsed with the invariant culture, because the stored
                            // attribute string always uses "." as the decimal separator, for
                            // example "0.5".
                            propertyGridValue = float.Parse(stringAttributeValue, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if(_customAttributeInfo.ValueType == typeof(double))
                        {
                            propertyGridValue = double.Parse(stringAttributeValue, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if(_customAttributeInfo.ValueType == typeof(int))
                        {
                            propertyGridValue = int.Parse(stringAttributeValue, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if(_customAttributeInfo.ValueType == typeof(bool))
                        {
                            propertyGridValue = bool.Parse(stringAttributeValue);
                        }
                        else if(_customAttributeInfo.ValueType == typeof(Color))
                        {
                            ColorConverter converter = new ColorConverter();
                            propertyGridValue = (Color)converter.ConvertFromString(null, CultureInfo.InvariantCulture, stringAttributeValue);
                        }
                        else if (_customAttributeInfo.ValueType.IsEnum)
                        {
                            // Enum names are matched without regard to case.
                            propertyGridValue = Enum.Parse(_customAttributeInfo.ValueType, stringAttributeValue, true);
                        }
                        else
                        {
                            throw new InvalidOperationException(StringDecoder.Decode("ᒾᓗᓜᓞᓙᓙᓘᓛᓝᓎᓍᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᓝᓢᓙᓎᒉᒐ") + _customAttributeInfo.ValueType.ToString() + StringDecoder.Decode("ᒐᒗ"));
                        }
                    }
                }
                return propertyGridValue;
            }

            /// <summary>
            /// Gets attribute value string from property grid value.
            /// </summary>
            /// <param name="propertyGridValue">Property grid value.</param>
            /// <returns>Attribute value string.</returns>
            public string ValueToString(object propertyGridValue)
            {
                // Color
                if(propertyGridValue is Color)
                {
                    ColorConverter converter = new ColorConverter();
                    return converter.ConvertToString(null, CultureInfo.InvariantCulture, propertyGridValue);
                }
                // Other
                else if(propertyGridValue is float)
                {
                    // Writing with the invariant culture keeps the stored text readable by
                    // ConvertValue under any UI culture.
                    return ((float)propertyGridValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if(propertyGridValue is double)
                {
                    return ((double)propertyGridValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if(propertyGridValue is int)
                {
                    return ((int)propertyGridValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if(propertyGridValue is bool)
                {
                    return ((bool)propertyGridValue).ToString();
                }
                // Other types, such as enums and strings, use their own ToString. A null value is
                // not handled here.
                return propertyGridValue.ToString();
            }

            /// <summary>
            /// Checks a custom attribute value against the allowed range.
            /// </summary>
            /// <param name="name">Name of the attribute.</param>
            /// <param name="obj">Value of the attribute.</param>
            public void ValidateRange(string name, object obj)
            {
                // Properties with no info object, such as the combined string, are never
                // range-checked.
                if (_customAttributeInfo == null)
                {
                    return;
                }
                // Both limits are checked before anything is thrown, so the message can name the
                // full range when both are set.
                bool createException = false;


                // *** Max test
                if (_customAttributeInfo.MaxValue != null)
                {
                    // Check object type
                    if (obj.GetType() != _customAttributeInfo.MaxValue.GetType())
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓝᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒉᓙᓘᓜᓜᓒᓋᓕᓎᒉᓟᓊᓕᓞᓎᒉᓒᓗᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒗ")));
                    }

                    // Test range
                    if (obj is float)
                    {
                        if ((float)obj > (float)_customAttributeInfo.MaxValue)
                        {
                            createException = true;
                        }
                    }
                    else if (obj is double)
                    {
                        if ((double)obj > (double)_customAttributeInfo.MaxValue)
                        {
                            createException = true;
                        }
                    }
                    else if (obj is Int32)
                    {
                        if ((Int32)obj > (Int32)_customAttributeInfo.MaxValue)
                        {
                            createException = true;
                        }
                    }
                    else
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒾᓗᓜᓞᓙᓙᓘᓛᓝᓎᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓝᓑᓎᒉᓖᓒᓗᓒᓖᓞᓖᒉᓙᓘᓜᓜᓒᓋᓕᓎᒉᓟᓊᓕᓞᓎᒉᓒᓗᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒗ")));
                    }
                }

                // *** Min test
                if (_customAttributeInfo.MinValue != null)
                {
                    // Check object type
                    if (obj.GetType() != _customAttributeInfo.MinValue.GetType())
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓝᓑᓎᒉᓖᓒᓗᓒᓖᓞᓖᒉᓙᓘᓜᓜᓒᓋᓕᓎᒉᓟᓊᓕᓞᓎᒉᓒᓗᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒗ")));
                    }

                    // Test range
                    if (obj is float)
                    {
                        if ((float)obj < (float)_customAttributeInfo.MinValue)
                        {
                            createException = true;
                        }
                    }
                    else if (obj is double)
                    {
                        if ((double)obj < (double)_customAttributeInfo.MinValue)
                        {
                            createException = true;
                        }
                    }
                    else if (obj is Int32)
                    {
                        if ((Int32) obj < (Int32)_customAttributeInfo.MinValue)
                        {
                            createException = true;
                        }
                    }
                    else
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒾᓗᓜᓞᓙᓙᓘᓛᓝᓎᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓝᓑᓎᒉᓖᓒᓗᓒᓖᓞᓖᒉᓙᓘᓜᓜᓒᓋᓕᓎᒉᓟᓊᓕᓞᓎᒉᓒᓗᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒗ")));
                    }
                }

                // Create exception if attribute value is out of range specified by custom attribute info object.
                if (createException)
                {
                    // With a minimum of 0 and a maximum of 100, a value of 150 gives a message
                    // naming the range 0 to 100.
                    if (_customAttributeInfo.MaxValue != null && _customAttributeInfo.MinValue != null)
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒉᓟᓊᓕᓞᓎᒉᓖᓞᓜᓝᒉᓋᓎᒉᓒᓗᒉᓛᓊᓗᓐᓎᒉᓏᓛᓘᓖᒉ") + _customAttributeInfo.MinValue.ToString() + StringDecoder.Decode("ᒉᓝᓘᒉ") + _customAttributeInfo.MaxValue.ToString() + StringDecoder.Decode("ᒗ")));
                    }
                    else if (_customAttributeInfo.MinValue != null)
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒉᓟᓊᓕᓞᓎᒉᓖᓞᓜᓝᒉᓋᓎᒉᓋᓒᓐᓐᓎᓛᒉᓝᓑᓊᓗᒉ") + _customAttributeInfo.MinValue.ToString() + StringDecoder.Decode("ᒗ")));
                    }
                    else if (_customAttributeInfo.MaxValue != null)
                    {
                        throw (new InvalidOperationException(StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᒉᒐ") + name + StringDecoder.Decode("ᒐᒉᓟᓊᓕᓞᓎᒉᓖᓞᓜᓝᒉᓋᓎᒉᓖᓘᓛᓎᒉᓝᓑᓊᓗᒉ") + _customAttributeInfo.MaxValue.ToString() + StringDecoder.Decode("ᒗ")));
                    }
                }
            }



            //================================================================
            //						Private Data Members
            //================================================================

            // Custom attribute info object that stores the attribute information
            private CustomAttributeInfo _customAttributeInfo = null;

            // Name of the attribute being applied
            private string _name = string.Empty;
	    }
    }


    /// <summary>
    /// <c>DisplayNamePropertyDescriptor</c> class.
    /// </summary>
    internal class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
		//================================================================
		//						Class Data Members
		//================================================================

		/// <summary>
		/// Display name of the property.
		/// </summary>
		private string _displayName = string.Empty;

		/// <summary>
		/// Every member except DisplayName is forwarded to this wrapped descriptor.
		/// </summary>
		private PropertyDescriptor _basePropertyDescriptor = null;

		//================================================================
		//						Class Implemented Methods
		//================================================================
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="basePropertyDescriptor">Property descriptor that is wrapped by this descriptor</param>
		/// <param name="displayName">Display name of the property</param>
		public DisplayNamePropertyDescriptor(PropertyDescriptor basePropertyDescriptor, string displayName) : base(basePropertyDescriptor)
		{
			this._displayName = displayName;
			this._basePropertyDescriptor = basePropertyDescriptor;
		}
		
		/// <summary>
		/// Overridden to make this property read-only
		/// </summary>
		/// <value>Returns true if this property is read only</value>
		/// <returns>Returns <c>bool</c></returns>
		public override bool IsReadOnly 
		{
			get
			{
				return this._basePropertyDescriptor.IsReadOnly;
			}
		}
		
		/// <summary>
		/// Overriden to specify the property type
		/// </summary>
		/// <value>Returns the property type</value>
		/// <returns>Returns <c>Type</c></returns>
		public override Type PropertyType
		{
			get
			{
				return this._basePropertyDescriptor.PropertyType;
			}
		}
			
		/// <summary>
		/// Indicates if the value should be delt as reset or not
		/// </summary>
		/// <param name="component">The component object</param>
		/// <returns>Returns <c>bool</c></returns>
		public override bool CanResetValue(object component)
		{
			return this._basePropertyDescriptor.CanResetValue(component);
		}
		
		/// <summary>
		/// Overridden to get the value of a property
		/// </summary>
		/// <param name="component">Component object to get</param>
        /// <returns>Returns <c>object</c></returns>
        public override object GetValue(object component)
		{
			return this._basePropertyDescriptor.GetValue(component);
		}
		
		/// <summary>
		/// Overriden to reset the property value to it's default
		/// </summary>
		/// <param name="component">Component object to reset</param>
		public override void ResetValue(object component)
		{
			this._basePropertyDescriptor.ResetValue(component);
		}
		
		/// <summary>
		/// Specifies the class type of the object availabel through GetValue()
		/// </summary>
		public override Type ComponentType
		{
			get 
			{
				return this._basePropertyDescriptor.ComponentType;
			}
		}
		
		/// <summary>
		/// Overridden to indicate if the property should be saved to code design
		/// </summary>
		/// <param name="component">Component object</param>
		/// <returns>Returns <c>bool</c></returns>
		public override bool ShouldSerializeValue(object component)
		{
			return this._basePropertyDescriptor.ShouldSerializeValue(component);
		}
		
		/// <summary>
		/// Overriden to specify a safe method of setting of a property value
		/// </summary>
		/// <param name="component">Component to set</param>
		/// <param name="value">Value</param>
		public override void SetValue(object component, object value)
		{
			this._basePropertyDescriptor.SetValue(component, value);
		}
		
		/// <summary>
		/// Overridden to specify whether this property is Browsable at design time or not
		/// </summary>
		/// <value>Returns true if this property is available in PropertyGrid only in RunTime</value>
		/// <returns>Returns <c>bool</c></returns>
		public override bool IsBrowsable
		{
			get 
			{
				return this._basePropertyDescriptor.IsBrowsable;
			}
		}
		
		/// <summary>
		/// Overridden to specify the display name of the category
		/// </summary>
		/// <value>Returns the name displayed in PropertyGrid</value>
		/// <returns>Returns <c>string</c></returns>
		public override string DisplayName
		{
			get 
			{
				// An empty display name falls back to the wrapped descriptor's own name.
				if(this._displayName.Length > 0)
					return _displayName;
				else
					return this._basePropertyDescriptor.DisplayName;
			}
		}
    }
}
