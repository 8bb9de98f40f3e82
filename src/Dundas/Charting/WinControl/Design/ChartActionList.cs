/*
 * Builds the design-time task panel of a chart, for the chart itself or for the element selected
 * on it. GetSortedActionItems takes a fresh SelectedItemInfo snapshot and picks the first matching
 * ChartObjectDescriptor. It then reads properties through the class's own ICustomTypeDescriptor,
 * whose GetPropertiesEx wraps members of the selected element, of a ChartMirror, or of an object
 * reached through a named property. Items that resolve to no property are offered as public
 * methods instead. Every command passes a callback to InvokeMethodTransaction, which raises change
 * notifications and commits only when the callback returns true. The suppresList flag, toggled by
 * EnableActionList and DisableActionList, empties the panel.
 */
namespace Dundas.Charting.WinControl.Design {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Data;
    using System.ComponentModel.Design.Serialization;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using App.ChartStyling;
    using Dundas.Charting.WinControl;
    using Cursor = System.Windows.Forms.Cursor;

    /// <summary>
    /// Also serves as its own service provider and editor service, so type editors opened from
    /// panel entries show their modal forms through ShowDialog here; drop-down editing is not
    /// available and throws.
    /// </summary>
    internal class ChartActionList : DesignerActionList, IServiceProvider, IWindowsFormsEditorService, ICustomTypeDescriptor {
        private WinChartDesigner chartDesigner;
        /// <summary>
        /// When true, GetSortedActionItems returns an empty collection without reading the
        /// selection.
        /// </summary>
        private bool suppresList;
        /// <summary>
        /// Owner of the properties for items flagged ActionListIsTarget; created once in the
        /// constructor with this list passed in.
        /// </summary>
        private ChartMirror chartMirror;
        /// <summary>
        /// Replaced on every GetSortedActionItems call; InvokePropertiesCallBack reads its
        /// descriptor, index and editable object, so it reflects the selection as of the last panel
        /// rebuild.
        /// </summary>
        private SelectedItemInfo selectedItemInfo = new SelectedItemInfo();
        /// <summary>
        /// Searched in order by GetSelectedActionType and the first match wins, so a descriptor for
        /// a derived type must come before one for its base type.
        /// </summary>
        private List<ChartObjectDescriptor> ChartActList = ChartObjectDescriptor.CreateDescriptors();
        /// <summary>
        /// Site name recorded by the last AddNewDataSourceCallBack; AddNewDataSourceInternal
        /// returns it after the transaction, because a transaction callback can only return a bool.
        /// </summary>
        private string addedDataSource = string.Empty;

        public ChartActionList(WinChartDesigner chartDesigner)
            : base(chartDesigner.Component) {
            this.chartDesigner = chartDesigner;
            this.chartMirror = new ChartMirror(this);
        }

        /// <summary>
        /// Rebuilds the whole panel on each call, so entry order follows the descriptor's group
        /// order and then its item order.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems() {
            DesignerActionItemCollection items = new DesignerActionItemCollection();

            if (this.suppresList) {
                return items;
            }

            // Must run first, because ObjectName and IsChart used below come from this snapshot.
            this.selectedItemInfo = SelectedItemInfo.GetSelectedItemInfo(this);
            ChartObjectDescriptor chartType = this.GetSelectedActionType();
            if (chartType == null) {
                return items;
            }

            string objectName = this.selectedItemInfo.ObjectName;
            // The style editor entry is only for elements; the chart's own snapshot carries no
            // collection descriptor for InvokePropertiesCallBack to open.
            if (!this.selectedItemInfo.IsChart) {
                items.Add(new DesignerActionMethodItem(this, "InvokeProperties", "Edit " + objectName + " Style", "Data", "Lets you edit basic settings of the Chart object."));
            }

            // Clears cached descriptors so the next GetProperties call runs
            // ICustomTypeDescriptor.GetProperties again and sees the current selection instead of
            // an earlier one.
            TypeDescriptor.Refresh(this);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);

            foreach (PropertyGroup group in chartType.Groups) {
                foreach (PropertyItem info in group.Items) {
                    string name = info.MemberName;
                    // A member becomes an editable property entry only if GetPropertiesEx managed
                    // to wrap it in an ActionPropertyDescriptor.
                    PropertyDescriptor descriptor = properties.Find(name, true);
                    ActionPropertyDescriptor item = descriptor as ActionPropertyDescriptor;
                    if (item != null && item.IsBrowsable) {
                        DesignerActionPropertyItem actionProp =
                            new DesignerActionPropertyItem(item.Name, item.DisplayText, group.GroupName, item.Description);
                        items.Add(actionProp);
                    }
                    else if (info.ActionListIsTarget) {
                        // GetMethod(string) finds only public members, so a command method must be
                        // public to appear here.
                        MethodInfo method = this.GetType().GetMethod(info.MemberName);
                        if (method != null) {
                            bool visible = true;
                            // A companion bool property named after the method plus IsBrowsable,
                            // such as ChartDeleteAreaIsBrowsable, can hide the command; without
                            // such a property the command is shown.
                            PropertyDescriptor hasItem = TypeDescriptor.GetProperties(this).Find(info.MemberName + "IsBrowsable", true);
                            if (hasItem != null) {
                                visible = (bool)hasItem.GetValue(this);
                            }

                            if (visible) {
                                DesignerActionMethodItem actionMeth = new DesignerActionMethodItem(this, method.Name, info.MemberText, group.GroupName);
                                items.Add(actionMeth);
                            }
                        }
                    }
                }
            }

            // Designer verbs are appended only for a chart selection, after all descriptor
            // entries.
            if (this.selectedItemInfo.IsChart) {
                foreach (DesignerVerb verb in this.chartDesigner.Verbs) {
                    items.Add(new ActionVerbItem(this, verb, "ChartTasks"));
                }
            }

            return items;
        }

        /// <summary>
        /// Matches on the runtime type or any base class, so a descriptor for ChartArea also
        /// matches a subclass of ChartArea; a null result leaves the panel empty and
        /// GetPropertiesEx empty.
        /// </summary>
        private ChartObjectDescriptor GetSelectedActionType() {
            Type selectedType = this.GetSelectedObject().GetType();
            foreach (ChartObjectDescriptor actionType in this.ChartActList) {
                if (actionType.ChartObjectType == selectedType || selectedType.IsSubclassOf(actionType.ChartObjectType)) {
                    return actionType;
                }
            }
            return null;
        }

        internal SelectedObjectContext GetObjectInfo() {
            return this.chartDesigner.GetObjectInfo();
        }

        internal void EnableActionList() {
            this.suppresList = false;
        }

        internal void DisableActionList() {
            this.suppresList = true;
        }

        internal bool IsEnabled() {
            return !this.suppresList;
        }

        internal WinChartDesigner GetDesigner() {
            return this.chartDesigner;
        }

        /// <summary>
        /// Falls back to the chart component when no element is selected, so commands and property
        /// lookups always have an object to work on.
        /// </summary>
        internal object GetSelectedObject() {
            if (this.IsObjectSelected()) {
                SelectedObjectContext selectedObjectInfo = this.GetObjectInfo();
                return selectedObjectInfo.GetSelectedObject();
            }

            return this.Component;
        }

        internal SelectedItemInfo GetSelectedItemInfo() {
            return this.selectedItemInfo;
        }

        /// <summary>
        /// Maps the selected element's kind to the collection that owns it; axes and axis labels
        /// both map to the parent area's Axes. Returns null for any other kind, when nothing is
        /// selected, or when the component is not a Chart.
        /// </summary>
        internal IList GetSelectedCollection() {
            if (this.IsObjectSelected()) {
                Chart chart = this.Component as Chart;
                if (chart != null) {
                    SelectedObjectContext selectedObjectInfo = this.GetObjectInfo();
                    object selectedObject = selectedObjectInfo.GetSelectedObject();
                    ContextElementType elementType = selectedObjectInfo.ElementType;
                    switch (elementType) {
                        case ContextElementType.ChartArea:
                            return chart.ChartAreas;

                        case ContextElementType.Series:
                            return chart.Series;

                        case ContextElementType.Axis:
                            return ((Axis)selectedObject).ParentChartArea.Axes;

                        case ContextElementType.AxisLabel:
                            return ((Axis)selectedObject).ParentChartArea.Axes;

                        case ContextElementType.Legend:
                            return chart.Legends;

                        case ContextElementType.Title:
                            return chart.Titles;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// True only when the designer has a context and its element type is something other than
        /// None.
        /// </summary>
        internal bool IsObjectSelected() {
            return (this.GetObjectInfo() != null) && (this.GetObjectInfo().ElementType != ContextElementType.None);
        }

        /// <summary>
        /// Always reports true; assigned values are ignored.
        /// </summary>
        public override bool AutoShow {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Inserts a space before every upper-case letter except a leading one: "ChartArea" becomes
        /// "Chart Area", "XAxis" becomes "X Axis", and consecutive capitals are split too, so "AB"
        /// becomes "A B".
        /// </summary>
        internal static string ExpandNames(string name) {
            StringBuilder result = new StringBuilder();
            foreach (char ch in name) {
                if (char.IsUpper(ch) && (result.Length > 0)) {
                    result.Append(' ');
                }
                result.Append(ch);
            }
            return result.ToString();
        }

        /// <summary>
        /// Answers requests for IWindowsFormsEditorService with this list and sends all other
        /// requests to the base class GetService.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType) {
            if (serviceType == typeof(IWindowsFormsEditorService)) {
                return this;
            }
            return this.GetService(serviceType);
        }

        /// <summary>
        /// Drop-down editors cannot be hosted here, so both drop-down members throw
        /// NotSupportedException.
        /// </summary>
        void IWindowsFormsEditorService.CloseDropDown() {
            throw new NotSupportedException();
        }

        void IWindowsFormsEditorService.DropDownControl(Control control) {
            throw new NotSupportedException();
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog) {
            return dialog.ShowDialog();
        }

        /// <summary>
        /// For each item of the selected type's groups, picks an owner: the selected object, or
        /// chartMirror for ActionListIsTarget items. It then wraps the matching property, or, when
        /// TargetPropertyName is set, the member found on that property's current value. Items that
        /// match nothing are skipped silently, which is what lets GetSortedActionItems treat them
        /// as methods.
        /// </summary>
        private PropertyDescriptorCollection GetPropertiesEx() {
            object selectedObject = this.GetSelectedObject();
            ChartObjectDescriptor actionList = this.GetSelectedActionType();
            // Returns an empty collection rather than null, so the caller can still append the
            // list's own properties.
            if ((selectedObject == null) || (actionList == null)) {
                return new PropertyDescriptorCollection(null);
            }

            PropertyDescriptorCollection items = new PropertyDescriptorCollection(null);

            foreach (PropertyGroup group in actionList.Groups) {
                foreach (PropertyItem info in group.Items) {
                    object instance = selectedObject;
                    if (info.ActionListIsTarget) {
                        instance = this.chartMirror;
                    }
                    // The true argument skips the owner's custom type descriptor and reads its
                    // plain component properties.
                    PropertyDescriptorCollection instanceProperties = TypeDescriptor.GetProperties(instance, true);
                    if (string.IsNullOrEmpty(info.TargetPropertyName)) {
                        PropertyDescriptor descriptor = instanceProperties.Find(info.MemberName, true);
                        if (descriptor != null) {
                            items.Add(new ActionPropertyDescriptor(instance, descriptor, info, this));
                        }
                    }
                    else {
                        // Two-step lookup: this finds the named property on the owner, reads its
                        // current value, and looks the member up on that value, so the resulting
                        // descriptor edits the nested object; if either lookup fails, the item is
                        // dropped.
                        PropertyDescriptor descriptor2 = instanceProperties.Find(info.TargetPropertyName, true);
                        if (descriptor2 != null) {
                            object component = descriptor2.GetValue(instance);
                            // Unlike the lookup on the owner, this one honours the nested value's
                            // custom type descriptor.
                            descriptor2 = TypeDescriptor.GetProperties(component, false).Find(info.MemberName, true);
                            if (descriptor2 != null) {
                                items.Add(new ActionPropertyDescriptor(component, descriptor2, info, this));
                            }
                        }
                    }
                }
            }
            return items;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() {
            // The true argument reads only the list's reflected properties, such as the
            // IsBrowsable flags, and keeps this call from re-entering this method. The
            // chart-driven descriptors are added first, so Find returns them when names collide.
            PropertyDescriptorCollection defaultCollection = TypeDescriptor.GetProperties(this, true);
            PropertyDescriptorCollection propertiesEx = this.GetPropertiesEx();
            for (int i = 0; i < defaultCollection.Count; i++) {
                propertiesEx.Add(defaultCollection[i]);
            }
            return propertiesEx;
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift members still to be visited; a member is
        /// removed as soon as any one attribute says to hide it.
        /// </summary>
        private void FilterMembers(IList members, Attribute[] attributes) {
            for (int i = members.Count - 1; i >= 0; i--) {
                for (int j = 0; j < attributes.Length; j++) {
                    if (this.ShouldHideMember((MemberDescriptor)members[i], attributes[j])) {
                        members.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A null member or attribute is hidden. When the member has no attribute of the filter's
        /// type, it stays only if the filter attribute is a default one; otherwise it stays when
        /// the filter matches the member's attribute.
        /// </summary>
        private bool ShouldHideMember(MemberDescriptor member, Attribute attribute) {
            if ((member == null) || (attribute == null)) {
                return true;
            }

            Attribute attr = member.Attributes[attribute.GetType()];
            if (attr == null) {
                return(!attribute.IsDefaultAttribute());
            }

            return(!attribute.Match(attr));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) {
            // Filters the merged collection in place; a null attribute array returns every
            // property.
            PropertyDescriptorCollection propsDefaultFilter = ((ICustomTypeDescriptor)this).GetProperties();
            if (attributes != null) {
                this.FilterMembers(propsDefaultFilter, attributes);
            }
            return propsDefaultFilter;
        }

        /// <summary>
        /// This and the pass-through members below ask TypeDescriptor with noCustomTypeDesc set,
        /// giving the list's reflected metadata without looping back into this implementation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string ICustomTypeDescriptor.GetClassName() {
            return TypeDescriptor.GetClassName(this, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        AttributeCollection ICustomTypeDescriptor.GetAttributes() {
            return TypeDescriptor.GetAttributes(this, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        string ICustomTypeDescriptor.GetComponentName() {
            return TypeDescriptor.GetComponentName(this, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        TypeConverter ICustomTypeDescriptor.GetConverter() {
            return TypeDescriptor.GetConverter(this, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Returns the instance a wrapped descriptor was built for in GetPropertiesEx, and the list
        /// itself for its own properties, so values are read from and written to the right object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) {
            if (pd is ActionPropertyDescriptor) {
                return ((ActionPropertyDescriptor)pd).GetTargetObject();
            }
            return this;
        }

        /// <summary>
        /// Null when the component is not a Chart; the command callbacks dereference it directly.
        /// </summary>
        internal Chart Chart {
            get {
                return this.Component as Chart;
            }
        }

        /// <summary>
        /// Announces OnComponentChanging, runs the callback with the context, then announces
        /// OnComponentChanged and commits. A cancelled checkout or a false result returns early
        /// without committing, and disposing the uncommitted transaction cancels it; an exception
        /// from the callback also leaves through the using block.
        /// </summary>
        internal static void InvokeTransactedChange(IServiceProvider serviceProvider, object component, TransactedChangeCallback callback, object context, string description, MemberDescriptor member) {
            if (component == null) {
                throw new ArgumentNullException("component");
            }

            if (callback == null) {
                throw new ArgumentNullException("transactedChange");
            }

            if (serviceProvider == null) {
                throw new ArgumentException("serviceProvider");
            }

            // Cast without a check, so the provider must supply IDesignerHost.
            IDesignerHost host = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
            using (DesignerTransaction transaction = host.CreateTransaction(description)) {
                IComponentChangeService changeService = (IComponentChangeService)serviceProvider.GetService(typeof(IComponentChangeService));
                // The change service is optional; without it the callback still runs and only the
                // notifications are skipped.
                if (changeService != null) {
                    try {
                        changeService.OnComponentChanging(component, member);
                    }
                    catch (CheckoutException ex) {
                        // Only the shared Canceled instance means the user declined the change;
                        // any other checkout failure is thrown again.
                        if (ex != CheckoutException.Canceled) {
                            throw ex;
                        }
                        return;
                    }
                }

                // Returning here skips OnComponentChanged and Commit, so the transaction is rolled
                // back when it is disposed.
                if (callback(context) == false) {
                    return;
                }

                if (changeService != null) {
                    // Null old and new values report a change without values; member is null when
                    // the call comes from InvokeMethodTransaction, so the change applies to the
                    // chart as a whole.
                    changeService.OnComponentChanged(component, member, null, null);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Runs a command against the chart component with this list as service provider and shows
        /// the wait cursor meanwhile; the finally block restores the earlier cursor even if the
        /// callback throws.
        /// </summary>
        internal void InvokeMethodTransaction(TransactedChangeCallback callback, object context, string transactionName) {
            Cursor oldCursor = Cursor.Current;
            try {
                Cursor.Current = Cursors.WaitCursor;
                InvokeTransactedChange(this, Component, callback, context, transactionName, null);
            }
            finally {
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Adds a series, built by SeriesFactory, to the selected chart area; any other context
        /// returns false, so nothing is committed. A failure is shown in a message box and thrown
        /// again, which ends the transaction without a commit.
        /// </summary>
        private bool ChartAreaAddSeriesCallBack(object context) {
            if (context is ChartArea) {
                try {
                    Series seriesInfo = SeriesFactory.CreateSeries(this.Chart, (context as ChartArea).Name);
                    this.Chart.Series.Add(seriesInfo);
                    return true;
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                    throw ex;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes the current selection, so the callback acts only when a chart area is selected.
        /// </summary>
        public void ChartAreaAddSeries() {
            this.InvokeMethodTransaction(new TransactedChangeCallback(this.ChartAreaAddSeriesCallBack), this.GetSelectedObject(), "ChartAreaAddSeries");
        }

        /// <summary>
        /// Appends a default ChartArea only when the chart itself is the selected object.
        /// </summary>
        private bool ChartAddAreaCallBack(object context) {
            if (context is Chart) {
                this.Chart.ChartAreas.Add(new ChartArea());
                return true;
            }
            return false;
        }

        public void ChartAddArea() {
            this.InvokeMethodTransaction(new TransactedChangeCallback(this.ChartAddAreaCallBack), this.GetSelectedObject(), "ChartAddChartArea");
        }

        /// <summary>
        /// Opens the collection editor on the collection that holds the selected element and
        /// preselects its index; for example, the third series opens with index 2.
        /// </summary>
        private bool InvokePropertiesCallBack(object context) {
            PropertyDescriptor descriptor = this.selectedItemInfo.Descriptor;
            PropertyValueEditor collectionEditor = new PropertyValueEditor();
            collectionEditor.SetSelectedIndex(this.selectedItemInfo.Index);

            object value = descriptor.GetValue(this.selectedItemInfo.EditableObject);
            // Arrays, such as a chart area's Axes, are edited without a site; collections get the
            // chart's site.
            if (!(value is Array)) {
                collectionEditor.SetSite(this.Chart.Site);
            }

            // This list is the editor's service provider, so any form the editor shows goes
            // through ShowDialog above.
            collectionEditor.EditValue(new TypeDescriptorContextImpl(this, descriptor), this, descriptor.GetValue(this.selectedItemInfo.EditableObject));
            return true;
        }

        /// <summary>
        /// The transaction name carries the element's display name, for example "Invoke Properties:
        /// Series 'Series1'".
        /// </summary>
        public void InvokeProperties() {
            if (this.selectedItemInfo != null) {
                this.InvokeMethodTransaction(new TransactedChangeCallback(this.InvokePropertiesCallBack), this.GetSelectedObject(), "Invoke Properties: " + this.selectedItemInfo.ObjectName);
            }
        }

        /// <summary>
        /// Picks a name stem for a new BindingSource, in this order: the data member, an empty stem
        /// for a null source, a Type source's name, a sited component's site name, and otherwise
        /// the source's type name.
        /// </summary>
        private string GetBindingSourceNamePrefix(object dataSource, string dataMember) {
            if (!string.IsNullOrEmpty(dataMember)) {
                return dataMember;
            }

            if (dataSource == null) {
                return "";
            }

            Type dataSourceType = dataSource as Type;
            if (dataSourceType != null) {
                return dataSourceType.Name;
            }

            IComponent component = dataSource as IComponent;
            if (component != null) {
                ISite site = component.Site;

                if ((site != null) && (!string.IsNullOrEmpty(site.Name))) {
                    return site.Name;
                }
            }

            return dataSource.GetType().Name;
        }

        /// <summary>
        /// Returns null for an empty name, when no name creation service exists, or when a free
        /// name is not valid; CreateNewBindingSource passes whatever this returns to Container.Add.
        /// </summary>
        private string GetUniqueSiteName(IDesignerHost host, string name) {
            if (string.IsNullOrEmpty(name)) {
                return null;
            }

            INameCreationService nameCreationSvc = (INameCreationService)host.GetService(typeof(INameCreationService));
            if (nameCreationSvc == null) {
                return null;
            }

            IComponent comp = host.Container.Components[name];

            if (comp == null) {
                if (!nameCreationSvc.IsValidName(name)) {
                    return null;
                }

                return name;
            }

            // Tries the name itself, then name1, name2 and so on, and returns the first candidate
            // the name creation service accepts as valid.
            string uniqueName = name;
            int i = 1;
            while (!nameCreationSvc.IsValidName(uniqueName)) {
                uniqueName = name + i.ToString(CultureInfo.InvariantCulture);
                i++;
            }

            return uniqueName;
        }

        /// <summary>
        /// Returns null without a host. A DataSet bound to a member "Orders" yields the name
        /// "OrdersBindingSource" before the uniqueness check.
        /// </summary>
        private BindingSource CreateNewBindingSource(IDesignerHost host, object dataSource, string dataMember) {
            if (host == null) {
                return null;
            }

            BindingSource newBindingSource = new BindingSource();
            newBindingSource.DataSource = dataSource;
            newBindingSource.DataMember = dataMember;

            string name = this.GetBindingSourceNamePrefix(dataSource, dataMember) + newBindingSource.GetType().Name;
            string uniqueName = this.GetUniqueSiteName(host, name);
            host.Container.Add(newBindingSource, uniqueName);

            return newBindingSource;
        }

        /// <summary>
        /// Opens the add-data-source dialog and adds each chosen source to the designer, recording
        /// a site name in addedDataSource. Returns true only when a name was recorded, so
        /// cancelling the dialog or a failure before any source commits nothing.
        /// </summary>
        private bool AddNewDataSourceCallBack(object context) {
            string dataSourceName = string.Empty;
            try {
                DataSourceProviderService dataSourceProviderService = this.GetService(typeof(DataSourceProviderService)) as DataSourceProviderService;
                IDesignerHost designer = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if ((dataSourceProviderService != null) && (designer != null)) {
                    DataSourceGroup group = dataSourceProviderService.InvokeAddNewDataSource(this.Chart, FormStartPosition.CenterScreen);
                    
                    if (group != null) {
                        foreach (DataSourceDescriptor descriptor in group.DataSources) {
                            object component = dataSourceProviderService.AddDataSourceInstance(designer, descriptor);
                            // A DataSet is wrapped in a new BindingSource; the member is the table
                            // name only when the set has exactly one table, otherwise it is empty
                            // and the binding covers the whole set.
                            if (component is System.Data.DataSet) {
                                System.Data.DataSet dataSetObject = component as System.Data.DataSet;

                                string tableName = string.Empty;
                                if (dataSetObject.Tables.Count == 1) {
                                    tableName = dataSetObject.Tables[0].TableName;
                                }

                                BindingSource nbs = this.CreateNewBindingSource(designer, dataSetObject, tableName);
                                if (nbs != null) {
                                    dataSourceProviderService.NotifyDataSourceComponentAdded(nbs);
                                    // Context is null when the call comes from a wizard, so only
                                    // the task-panel path rebinds the chart's DataSource.
                                    if (context != null) {
                                        this.Chart.DataSource = nbs;
                                    }

                                    // With several sources each one overwrites this name, so the
                                    // last one wins.
                                    dataSourceName = nbs.Site.Name;
                                }
                            }
                            else if (component is System.ComponentModel.IComponent) {
                                dataSourceName = (component as IComponent).Site.Name;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Errors are only shown here; the result then depends on whether a name was
                // recorded before the failure.
                MessageBox.Show(ex.Message);
            }

            this.addedDataSource = dataSourceName;

            return dataSourceName != string.Empty;
        }

        /// <summary>
        /// Public so the panel can call it; returns an empty string when nothing was added.
        /// </summary>
        public string AddNewDataSource() {
            return this.AddNewDataSourceInternal(false);
        }

        internal string AddNewDataSourceInternal(bool fromWizard) {
            // A null context for wizard calls keeps the callback from assigning the new
            // BindingSource to the chart.
            this.InvokeMethodTransaction(new TransactedChangeCallback(this.AddNewDataSourceCallBack), fromWizard ? null : this.GetSelectedObject(), "AddNewDataSource");
            return this.addedDataSource;
        }

        /// <summary>
        /// Removes the series, then invalidates the designer's selection context, which still
        /// points at the removed series.
        /// </summary>
        private bool SeriesDeleteSeriesCallBack(object context) {
            if (context is Series) {
                this.Chart.Series.Remove(context as Series);
                this.GetDesigner().GetObjectInfo().Invalidate();                
                return true;
            }
            return false;
        }

        public void SeriesDeleteSeries() {
            Series selectedSeries = this.GetSelectedObject() as Series;
            
            if (selectedSeries != null) {
                if (MessageBox.Show("Do you want to delete " + selectedSeries.Name + " series?", "Charting", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                    // Processes pending window messages, such as repainting behind the closed
                    // message box, before the change and the wait cursor start.
                    Application.DoEvents();
                    this.InvokeMethodTransaction(new TransactedChangeCallback(this.SeriesDeleteSeriesCallBack), selectedSeries, "SeriesDeleteSeries");
                }
            }            
        }

        /// <summary>
        /// Shown only for a series whose chart area exists and holds more than one series; an area
        /// with two series shows the command, one with a single series hides it.
        /// </summary>
        public bool SeriesDeleteSeriesIsBrowsable {
            get {
                Series selectedSeries = this.GetSelectedObject() as Series;
                return (selectedSeries != null
                    && this.Chart.ChartAreas.GetIndex(selectedSeries.ChartArea) != -1
                    && this.Chart.ChartAreas[selectedSeries.ChartArea].Series.Count > 1);
            }
        }

        /// <summary>
        /// Moves the area's series to another area, clears AlignWithChartArea on areas aligned to
        /// it, then removes it. The destination is the first area, or the second one when the first
        /// is being deleted: deleting index 0 moves the series to index 1, deleting index 3 moves
        /// them to index 0. Needs at least two areas, which ChartDeleteArea checks.
        /// </summary>
        private bool ChartDeleteAreaCallBack(object context) {
            if (context is ChartArea) {
                ChartArea selectedChartArea = context as ChartArea;
                if (this.Chart.ChartAreas.Count > 0) {
                    int selectedIndex = this.Chart.ChartAreas.IndexOf(selectedChartArea);

                    int newSelectedIndex = 0 == selectedIndex ? 0 + 1 : 0;
                    string newChartAreaName = this.Chart.ChartAreas[newSelectedIndex].Name;

                    ChartAreaAxes areaAxes = selectedChartArea;
                    // Series here holds names; each name is looked up in the chart and its series
                    // is pointed at the destination area.
                    foreach (string seriesName in areaAxes.Series) {
                        this.Chart.Series[seriesName].ChartArea = newChartAreaName;
                    }

                    foreach (ChartArea chartArea in this.Chart.ChartAreas){
                        // The comparison ignores case, so an alignment to "chartarea1" also
                        // matches an area named "ChartArea1".
                        if (string.Compare(chartArea.AlignWithChartArea, selectedChartArea.Name, StringComparison.InvariantCultureIgnoreCase) == 0) {
                            chartArea.AlignWithChartArea = string.Empty;
                        }                    
                    }

                    this.Chart.ChartAreas.Remove((context as ChartArea));
                    this.GetDesigner().GetObjectInfo().Invalidate();
                    return true;
                }
                return false;
            }
            return false;
        }

        public void ChartDeleteArea() {
            // Refuses when fewer than two areas exist, so at least one remains; the same count
            // hides the command through ChartDeleteAreaIsBrowsable.
            if (this.Chart.ChartAreas.Count < 2) {
                MessageBox.Show("There must be at least one Chart Area.", "Charting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ChartArea selectedChartArea = this.GetSelectedObject() as ChartArea;
            if (selectedChartArea != null) {
                if (MessageBox.Show("Do you want to delete " + selectedChartArea.Name + " Chart Area?", "Charting", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                    Application.DoEvents();
                    // The name is appended without a separator, for example
                    // "ChartDeleteAreaChartArea2".
                    this.InvokeMethodTransaction(new TransactedChangeCallback(this.ChartDeleteAreaCallBack), selectedChartArea, "ChartDeleteArea" + selectedChartArea.Name);
                }
            }            
        }

        public bool ChartDeleteAreaIsBrowsable {
            get {
                return this.Chart.ChartAreas.Count > 1;
            }
        }        

        /// <summary>
        /// Context handed to the collection editor: it reports the chart component as the instance,
        /// along with the edited collection's descriptor, and forwards services and change
        /// notifications through the action list.
        /// </summary>
        internal class TypeDescriptorContextImpl : ITypeDescriptorContext, IServiceProvider {

            private ChartActionList designer;
            private PropertyDescriptor propDescriptor;

            public TypeDescriptorContextImpl(ChartActionList designer, PropertyDescriptor propDescriptor) {
                this.designer = designer;
                this.propDescriptor = propDescriptor;
            }

            private IComponentChangeService ComponentChangeService {
                get {
                    // Looked up again on every access; when the service is missing, both
                    // notification methods do nothing.
                    return (IComponentChangeService)GetService(typeof(IComponentChangeService));
                }
            }

            public object GetService(Type serviceType) {
                return ((IServiceProvider)this.designer).GetService(serviceType);
            }

            IContainer ITypeDescriptorContext.Container {
                get {
                    // Requires the chart component to be sited.
                    return designer.Component.Site.Container;
                }
            }

            public object Instance {
                get {
                    return designer.Component;
                }
            }

            public PropertyDescriptor PropertyDescriptor {
                get {
                    return propDescriptor;
                }
            }

            void ITypeDescriptorContext.OnComponentChanged() {
                if (ComponentChangeService != null) {
                    ComponentChangeService.OnComponentChanged(this.Instance, this.PropertyDescriptor, null, null);
                }
            }

            /// <summary>
            /// Returns false only when the user cancels checkout; any other CheckoutException falls
            /// through to true.
            /// </summary>
            bool ITypeDescriptorContext.OnComponentChanging() {
                if (ComponentChangeService != null) {
                    try {
                        ComponentChangeService.OnComponentChanging(this.Instance, this.PropertyDescriptor);
                    }
                    catch (CheckoutException ex) {
                        if (ex == CheckoutException.Canceled) {
                            return false;
                        }

                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Tells the style editor what to open for the current selection: the collection property,
        /// the element's index within it, the object that owns that property, and a display name.
        /// </summary>
        internal class SelectedItemInfo {
            private PropertyDescriptor descriptor;
            /// <summary>
            /// Stays -1 until the element is found; IsEmpty treats -1 on an array or collection as
            /// nothing to edit.
            /// </summary>
            private int index = -1;
            private string objectName = string.Empty;
            private object editableObject;
            private object selectedObject;

            internal SelectedItemInfo() {
            }

            /// <summary>
            /// Returns an empty info when the component is not a Chart or no context exists. With
            /// an element selected, it records the owning collection's descriptor and the element's
            /// index; axis labels are handled as axes. With no element selected but a context
            /// present, it describes the chart itself with a null descriptor, which makes both
            /// IsChart and IsEmpty true.
            /// </summary>
            internal static SelectedItemInfo GetSelectedItemInfo(ChartActionList list) {
                SelectedItemInfo info = new SelectedItemInfo();
                Chart chartObj = list.Component as Chart;
                if (chartObj != null) {
                    if (list.IsObjectSelected()) {
                        SelectedObjectContext objectInfo = list.GetObjectInfo();
                        object selectedObj = list.GetSelectedObject();
                        info.selectedObject = selectedObj;
                        ContextElementType currentType = (objectInfo.ElementType != ContextElementType.AxisLabel) ? objectInfo.ElementType : ContextElementType.Axis;
                        switch (currentType) {
                            case ContextElementType.ChartArea: {
                                    info.descriptor = TypeDescriptor.GetProperties(chartObj)["ChartAreas"];
                                    info.index = chartObj.ChartAreas.IndexOf((ChartArea)selectedObj);
                                    info.editableObject = chartObj;
                                    break;
                                }

                            case ContextElementType.Series: {
                                    info.descriptor = TypeDescriptor.GetProperties(chartObj)["Series"];
                                    // IndexOf gives -1 when the series is absent, which leaves the
                                    // info empty.
                                    info.index = chartObj.Series.IndexOf(selectedObj);
                                    info.editableObject = chartObj;
                                    break;
                                }

                            case ContextElementType.Axis: {
                                    Axis axis = selectedObj as Axis;
                                    ChartArea chartArea = axis.ParentChartArea;
                                    info.descriptor = TypeDescriptor.GetProperties(chartArea)["Axes"];
                                    info.editableObject = chartArea;

                                    // Axes is an array, so the index is found by comparing
                                    // references.
                                    for (int i = 0; i < chartArea.Axes.Length; i++) {
                                        if (chartArea.Axes[i] == axis) {
                                            info.index = i;
                                            break;
                                        }
                                    }

                                    break;
                                }

                            case ContextElementType.Legend: {
                                    info.descriptor = TypeDescriptor.GetProperties(chartObj)["Legends"];
                                    info.index = chartObj.Legends.IndexOf(selectedObj);
                                    info.editableObject = chartObj;
                                    break;
                                }

                            case ContextElementType.Title: {
                                    info.descriptor = TypeDescriptor.GetProperties(chartObj)["Titles"];
                                    for (int i = 0; i < chartObj.Titles.Count; i++) {
                                        if (chartObj.Titles[i] == selectedObj) {
                                            info.index = i;
                                            break;
                                        }
                                    }

                                    info.editableObject = chartObj;
                                    break;
                                }
                        }

                        // A name is built only for a resolvable element, for example "Series
                        // 'Series1'"; an element with no Name property keeps an empty name.
                        if (!info.IsEmpty) {
                            PropertyDescriptor nameDescriptor = TypeDescriptor.GetProperties(selectedObj).Find("Name", true);
                            if (nameDescriptor != null) {
                                info.objectName = string.Format("{0} '{1}'", selectedObj.GetType().Name, nameDescriptor.GetValue(selectedObj));
                            }
                        }
                    }
                    else if (list.GetObjectInfo() != null) {
                        info.descriptor = null;
                        info.editableObject = chartObj;
                        info.selectedObject = chartObj;
                        info.objectName = "Chart";
                    }
                }

                return info;
            }

            internal PropertyDescriptor Descriptor {
                get {
                    return descriptor;
                }
                set {
                    descriptor = value;
                }
            }

            internal int Index {
                get {
                    return index;
                }
                set {
                    index = value;
                }
            }

            public string ObjectName {
                get {
                    return objectName;
                }
                set {
                    objectName = value;
                }
            }

            internal object EditableObject {
                get {
                    return editableObject;
                }
                set {
                    editableObject = value;
                }
            }

            internal object SelectedObject {
                get {
                    return selectedObject;
                }
                set {
                    selectedObject = value;
                }
            }

            /// <summary>
            /// True when there is no descriptor, or when the property is an array or collection and
            /// the element was not found in it.
            /// </summary>
            internal bool IsEmpty {
                get {
                    return (descriptor == null || ((IsArray || IsCollection) && index == -1));
                }
            }

            internal bool IsArray {
                get {
                    return descriptor != null && descriptor.PropertyType.IsArray;
                }
            }

            internal bool IsCollection {
                get {
                    // Matches the interface by simple name, ignoring case, so it detects the
                    // non-generic ICollection; the generic form's name ends in `1 and does not
                    // match.
                    return descriptor != null && descriptor.PropertyType.GetInterface("ICollection", true) != null;
                }
            }

            /// <summary>
            /// True for the chart branch of GetSelectedItemInfo, which stores the chart as the
            /// selected object.
            /// </summary>
            internal bool IsChart {
                get {
                    return selectedObject is Chart;
                }
            }
        }
    }
}
