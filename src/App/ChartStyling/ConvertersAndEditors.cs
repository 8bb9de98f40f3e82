/*
 * Design-time support for chart properties in a property grid: string converters build drop-down
 * lists of standard values, a checked list box offers data source member names, and two type
 * editors paint chart type images and host a numeric drop-down. The legend and chart type
 * converters and the image editor reach chart services through the serviceContainer of a Series
 * instance. When several objects are selected together, they use the first Series in the array
 * instead. The image editor keeps the registry it finds in GetPaintValueSupported and uses it in
 * later PaintValue calls, so that call has to come first.
 */
namespace App.ChartStyling {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.ComponentModel.Design;
    using Dundas.Charting.WinControl.ChartTypes;
    using System.Reflection;
    using Dundas.Charting.WinControl;
    using Dundas.Charting.WinControl.Design;

    /// <summary>
    /// Lists the site names of the container's components that ChartImage.IsBindableSource accepts,
    /// then one fixed entry from StringDecoder.Decode. The list is exclusive, so the grid allows
    /// only these values. With no context or container, only the fixed entry is listed.
    /// </summary>
    internal class ChartImageNameConverter : StringConverter {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { ArrayList names = new ArrayList(); if (context != null && context.Container != null) { foreach (IComponent component in context.Container.Components) { if (ChartImage.IsBindableSource(component)) { names.Add(component.Site.Name); } } } names.Add(StringDecoder.Decode("ᒑᓗᓘᓗᓎᒒ")); return new TypeConverter.StandardValuesCollection(names); }
    }
    /// <summary>
    /// Offers the legend names of the ChartImage reached through the edited series. The list is not
    /// exclusive, so a name not in it can still be typed.
    /// </summary>
    internal class LegendNameConverter : StringConverter {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return false;
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            ArrayList names = new ArrayList();
            if (context != null && context.Instance != null) {
                IServiceContainer service = null;
                if ((context.Instance is Series) && ((Series)context.Instance).serviceContainer != null) {
                    service = ((Series)context.Instance).serviceContainer;
                }
                // With a multi-selection the instance is an array, and only the first element's
                // service container is consulted.
                if (service == null && (context.Instance is Array)) {
                    Array array = (Array)context.Instance;
                    if ((array.Length > 0) && (array.GetValue(0) is Series)) {
                        service = ((Series)array.GetValue(0)).serviceContainer;
                    }
                }
                // Without a container or a ChartImage service the list comes back empty instead of
                // failing.
                if (service != null) {
                    ChartImage image = (ChartImage)service.GetService(typeof(ChartImage));
                    if (image != null) {
                        foreach (Legend legend in image.Legends) {
                            names.Add(legend.Name);
                        }
                    }
                }
            }
            return new TypeConverter.StandardValuesCollection(names);
        }
    }
    /// <summary>
    /// Checked list for editing a comma-separated string of data source member names. Items are
    /// filled in OnCreateControl, not in the constructor, so the list stays empty until the control
    /// is created; JoinCheckedItems reads the edited result back.
    /// </summary>
    internal class MemberCheckedListBox : CheckedListBox {
        protected Chart chart;
        protected object editValue;
        protected object instance;
        /// <summary>
        /// Passed to ChartImage.GetDataSourceMemberNames, which uses it to choose which members are
        /// listed.
        /// </summary>
        protected bool usedForYValue;
        public MemberCheckedListBox(Chart chart, object instance, object editValue, bool usedForYValue) {
            this.chart = chart;
            this.instance = instance;
            this.editValue = editValue;
            this.usedForYValue = usedForYValue;
            base.BorderStyle = BorderStyle.None;
        }
        protected override void OnCreateControl() {
            this.FillItems();
        }
        /// <summary>
        /// Asks the default chart designer for the chart's design-time data source. With no
        /// designer or no data source the list is empty.
        /// </summary>
        internal virtual ArrayList GetMemberNames() {
            object dataSource = null;
            if (Dundas.Charting.WinControl.Design.WinChartDesigner.DefaultDesigner != null) {
                dataSource = Dundas.Charting.WinControl.Design.WinChartDesigner.DefaultDesigner.GetDesignTimeDataSource(this.chart);
            }
            if (dataSource != null) {
                return ChartImage.GetDataSourceMemberNames(dataSource, this.usedForYValue);
            }
            return new ArrayList();
        }
        private void FillItems() {
            string[] strArray = null;
            // Only a string edit value pre-checks items; a value of any other type leaves every
            // item unchecked.
            if (((this.editValue != null) && (this.editValue is string))) {
                string value = ((string)this.editValue);
                char[] separators = new char[1];
                separators[0] = ',';
                strArray = value.Split(separators);
            }
            ArrayList names = this.GetMemberNames();
            foreach (string str2 in names) {
                bool isChecked = false;
                if (strArray != null) {
                    foreach (string str in strArray) {
                        // Parts are trimmed before matching, so "A, B" checks both A and B; the
                        // comparison itself is exact and case-sensitive.
                        if ((str2 == str.Trim())) {
                            isChecked = true;
                        }
                    }
                }
                base.Items.Add(str2, isChecked);
            }
        }
        /// <summary>
        /// Concatenates checked items in list order with the separator from StringDecoder.Decode
        /// between them, and none before the first. With nothing checked the result is an empty
        /// string.
        /// </summary>
        public string JoinCheckedItems() {
            String strArray = String.Empty;
            foreach (object obj3 in base.CheckedItems) {
                if ((strArray.Length > 0)) {
                    strArray += StringDecoder.Decode("ᒕᒉ");
                }
                strArray += (string)obj3;
            }
            return strArray;
        }
    }
    /// <summary>
    /// Draws the small image of a chart type next to the value in the grid, using the registry
    /// cached by GetPaintValueSupported.
    /// </summary>
    internal class ChartTypeImageEditor : UITypeEditor {
        private Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry registry;
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
            // The registry is cached only when the instance is a Series with a service container.
            // Otherwise any earlier registry stays in place, and painting is still reported as
            // supported.
            if ((context != null && context.Instance != null) && (context.Instance is Series) && ((Series)context.Instance).serviceContainer != null) {
                this.registry = (Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry)((Series)context.Instance).serviceContainer.GetService(typeof(Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry));
            }
            return true;
        }
        public override void PaintValue(PaintValueEventArgs e) {
            string name = String.Empty;
            if (this.registry != null && e != null) {
                // A string is used directly as the type name, and a SeriesChartType is mapped to
                // its registered name. Any other value leaves the name empty, so nothing is drawn.
                if (e.Value is string) {
                    name = (string)e.Value;
                }
                else if (e.Value is SeriesChartType) {
                    name = ChartTypeRegistry.GetChartTypeName((SeriesChartType)e.Value);
                }

                if (name != String.Empty) {
                    IChartType chartType = this.registry.GetChartType(name);
                    Image image = null;
                    if (chartType != null) {
                        image = chartType.GetImage(this.registry);
                    }
                    if (image != null) {
                        // The image is scaled into the bounds supplied by the grid.
                        e.Graphics.DrawImage(image, e.Bounds);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Offers the string keys of the chart type registry, sorted, as the only allowed values.
    /// </summary>
    internal class ChartTypeNameConverter : StringConverter {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return true;
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            ChartTypeRegistry service = null;
            ArrayList types = new ArrayList();
            if (context != null && context.Instance != null) {
                IServiceContainer serviceContainer = null;
                if ((context.Instance is Series) && ((Series)context.Instance).serviceContainer != null) {
                    serviceContainer = ((Series)context.Instance).serviceContainer;
                }
                if (serviceContainer == null && (context.Instance is Array)) {
                    Array array = (Array)context.Instance;
                    if ((array.Length > 0) && (array.GetValue(0) is Series)) {
                        serviceContainer = ((Series)array.GetValue(0)).serviceContainer;
                    }
                }
                if (serviceContainer != null) {
                    service = (ChartTypeRegistry)serviceContainer.GetService(typeof(ChartTypeRegistry));
                    if (service != null) {
                        // Keys that are not strings are skipped.
                        foreach (object key in service.registeredChartTypes.Keys) {
                            if (key is string) {
                                types.Add(key);
                            }
                        }
                    }
                    else {
                        // A container that lacks a registry raises an error, whereas having no
                        // container at all just yields an empty list.
                        throw new InvalidOperationException(StringDecoder.Decode("ᒸᓋᓓᓎᓌᓝᒉᓞᓜᓎᓜᒉᒼᓎᓛᓒᓎᓜᒷᓊᓖᓎᒬᓘᓗᓟᓎᓛᓝᓎᓛᒉᓊᓗᓍᒉᓍᓘᒉᓗᓘᓝᒉᓙᓛᓘᓟᓒᓍᓎᒉᓊᓌᓌᓎᓜᓜᒉᓝᓘᒉᓝᓑᓎᒉᒬᓑᓊᓛᓝᒽᓢᓙᓎᒻᓎᓐᓒᓜᓝᓛᓢᒉᓜᓎᓛᓟᓒᓌᓎᒗ"));
                    }
                }
            }
            // ArrayList.Sort uses the default comparer, so the names appear in alphabetical order.
            types.Sort();
            return new TypeConverter.StandardValuesCollection(types);
        }
    }
    /// <summary>
    /// Looks up a method on the instance through reflection, using the name from
    /// StringDecoder.Decode, and calls it with typeof(SeriesProvider) to get a SeriesProvider. The
    /// names of that provider's series are listed, and other names may be typed. If no provider is
    /// obtained, an InvalidOperationException containing the instance's type name is thrown. With
    /// no context or instance the list is empty.
    /// </summary>
    internal class SeriesNameConverter : StringConverter {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return false; }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { SeriesProvider provider = null; ArrayList names = new ArrayList(); if (context != null && context.Instance != null) { MethodInfo method = context.Instance.GetType().GetMethod(StringDecoder.Decode("ᒰᓎᓝᒼᓎᓛᓟᓒᓌᓎ")); if (method != null) { object[] args = new object[1]; args[0] = typeof(SeriesProvider); provider = (SeriesProvider)method.Invoke(context.Instance, args); } if (provider != null) { foreach (Dundas.Charting.WinControl.Series series in provider.GetSeries()) { names.Add(series.Name); } } else { throw new InvalidOperationException(StringDecoder.Decode("ᒸᓋᓓᓎᓌᓝᒉᒋ") + context.Instance.GetType().ToString() + StringDecoder.Decode("ᒋᒉᓞᓜᓎᓜᒉᒼᓎᓛᓒᓎᓜᒷᓊᓖᓎᒬᓘᓗᓟᓎᓛᓝᓎᓛᒉᓊᓗᓍᒉᓍᓘᒉᓗᓘᓝᒉᓙᓛᓘᓟᓒᓍᓎᒉᓊᓌᓌᓎᓜᓜᒉᓝᓘᒉᓝᓑᓎᒉᒭᓊᓝᓊᒶᓊᓗᓊᓐᓎᓛᒉᓜᓎᓛᓟᓒᓌᓎᒗ")); } } return new TypeConverter.StandardValuesCollection(names); }
    }
    /// <summary>
    /// Edits int or byte values with a ValueDropDown hosted by the grid's editor service. The
    /// service is kept in a field so that CloseEditor, registered as the drop-down's close handler,
    /// can close it.
    /// </summary>
    internal class DropDownValueEditor : System.Drawing.Design.UITypeEditor {
        private IWindowsFormsEditorService editorService;
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if ((context != null && context.Instance != null) && (provider != null)) {
                this.editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (this.editorService != null) {
                    ValueDropDown dropDown = new ValueDropDown();
                    dropDown.SetCloseHandler(new EventHandler(this.CloseEditor));
                    // isInt starts true, so a value that is neither int nor byte gets no preset
                    // and is replaced by the drop-down's result.
                    bool isInt = true;
                    if (value is int) {
                        dropDown.SetValue((int)value);
                    }
                    else if (value is byte) {
                        isInt = false;
                        dropDown.SetValue((byte)value);
                    }
                    // DropDownControl does not return until the drop-down closes, so the value
                    // read next is the user's choice.
                    this.editorService.DropDownControl(dropDown);
                    if (isInt) {
                        value = dropDown.GetValue();
                    }
                    else {
                        // A byte property gets the result cast back to byte so the grid receives
                        // the same type it passed in.
                        value = (byte)dropDown.GetValue();
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// The drop-down style is offered only when there is an instance to edit; otherwise the
        /// base style applies.
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if (context != null && context.Instance != null) {
                return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
            }
            return base.GetEditStyle(context);
        }
        /// <summary>
        /// Invoked by the drop-down when the user finishes choosing; does nothing if no editor
        /// service was obtained.
        /// </summary>
        private void CloseEditor(object sender, EventArgs e) {
            if (this.editorService != null) {
                this.editorService.CloseDropDown();
            }
        }
    }
}
