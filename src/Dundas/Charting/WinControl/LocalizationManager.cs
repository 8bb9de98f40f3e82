/*
 * Localizes the chart's property dialogs from an XML translation document and produces a template
 * of that document. LoadXml or LoadTranslation fills the private XmlDocument, and
 * LocalizeChildDialogControl and LocalizeChildDialogControls look up nodes by the control's short
 * type name and push their attributes onto the live controls through SetControlAttributes. SaveXml
 * goes the other way: GetXmlTranslation creates fresh dialog instances, records their captions,
 * geometry and list items, and disposes them again. Enabled and CultureXmlPath together decide
 * when a culture-specific file is read, and loadedCulture remembers which culture the current
 * document belongs to.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Threading;
using System.IO;
using System.Collections.Specialized;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.PropertyDialog;

namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// Used by ChartUI class to implement Localization functionality. 
    /// It allows get translation information either from external XML file
    /// or from embedded resource stream.
    /// </summary>
    [
    TypeConverter(typeof(Dundas.Charting.WinControl.LocalizationManagerTypeConverter)),
    ]

    public class LocalizationManager
    {
        #region Properties


        #region Public

        /// <summary>
        /// Indicates that Localization manager is enabled or disabled.
        /// </summary>
        [
		Browsable(true),
		Description("Determines if Localization manager will be enabled or disabled."),
		DefaultValue(false),
		]
        public bool Enabled
        {
            get
            {
                return this.isEnabled;
            }
            // Loading happens only while a chart is reachable through GetObject, designer
            // translation is off on it and it is already created; otherwise only the flag changes
            // and nothing is read until a later set. Turning Enabled on from off always reloads.
            // Setting true again reloads only when the culture changes, for example loadedCulture
            // "en-US" with the UI culture now "fr-FR".
            set
            {
                if( this.GetObject() != null &&
                    !this.GetObject().enableDesignerTranslationInternal &&
                    this.GetObject().Created )
                {
                    if( !this.isEnabled && value != false)
                    {
                        // Runs before isEnabled is updated, so an exception from LoadXml leaves
                        // Enabled at its old value.
                        this.LoadTranslation();
                    }
                    else
                    if (value && this.loadedCulture != this.GetSystemUICulture())
                    {
                        this.LoadTranslation();
                    }
                }
                // Stored in every case, including setting false, which keeps the loaded document
                // but makes both localize methods return early.
                this.isEnabled = value;
            }
        }

        /// <summary>
        /// Specifies path to external file with XML to localize.
        /// If path contains "{0}" expression, this expression has been replaced with
        /// current culture name.
        /// </summary>
        [
        Browsable(true),
        DefaultValue("Translation.{0}.xml"),
		Description("Absolute path to external file with XML for localization. If path contains \"{0}\" expression, this expression has been replaced with current culture name."),
        ]
        public string CultureXmlPath
        {
            get
            {
                return this.cultureXmlPath;
            }
            set
            {
                this.cultureXmlPath = value;
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Culture name whose file LoadTranslation read last; LoadXml clears it, so it is set only
        /// after a placeholder path was loaded, and Enabled compares it with the current UI culture
        /// to decide whether to reload.
        /// </summary>
        private string loadedCulture = "";
        /// <summary>
        /// Joins an item's text and key into one string, as "text|||key", for the entries passed to
        /// ILocaleListBox.FillList.
        /// </summary>
        internal static readonly string localeListboxSeparator = "|||";

        #endregion

        #endregion

        #region Fields

        #region Private

        private bool isEnabled;
        /// <summary>
        /// Translation currently in use; it is created in the constructor and reused, with its
        /// content replaced by each LoadXml call.
        /// </summary>
        private XmlDocument xmlTranslation;
        private Chart chart;
        private ChartUI chartUI;
        /// <summary>
        /// The "{0}" placeholder is replaced with the UI culture name by LoadTranslation.
        /// </summary>
        private string cultureXmlPath = "Translation.{0}.xml";

        #endregion
        
        #endregion


        #region Constructors

        /// <summary>
        /// Constructor receives reference to ChartUI as parameter.
        /// </summary>
        /// <param name="chartUI">Pointer to ChartUI class where the localization manager is used.</param>
        public LocalizationManager(ChartUI chartUI)
        {
            this.chartUI = chartUI;
            this.isEnabled = false;
            // Starts empty, so DocumentElement is null and both localize methods do nothing until
            // a document is loaded.
            this.xmlTranslation = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by a loaded file are not
            // fetched.
            this.xmlTranslation.XmlResolver = null;
        }

        #endregion


        #region Methods


        #region Public Methods

        /// <summary>
        /// Saves the XML file with the information of the property dialog.
        /// Method used by the Translation Wizard.
        /// </summary>
        /// <param name="fileName">The file to save</param>
        public void SaveXml(string fileName)
        {
            // Writes a newly generated template of the dialogs' current texts and layout, not the
            // document loaded with LoadXml.
            XmlDocument doc = this.GetXmlTranslation();

            // Output is UTF-16 and indented so the file can be edited by hand.
            using (XmlTextWriter textWriter = new XmlTextWriter(fileName, System.Text.Encoding.Unicode))
            {
                textWriter.Formatting = Formatting.Indented;
                doc.Save(textWriter);
            }
        }

        /// <summary>
        /// Saves the XML file with the information of the property dialog.
        /// </summary>
        /// <param name="stream">The file to save</param>
        public void SaveXml(System.IO.Stream stream)
        {
            XmlDocument doc = this.GetXmlTranslation();

            using (XmlTextWriter textWriter = new XmlTextWriter(stream, System.Text.Encoding.Unicode))
            {
                textWriter.Formatting = Formatting.Indented;
                doc.Save(textWriter);
            }
        }

        /// <summary>
        /// Load XmlTranslation from XML file.
        /// </summary>
        /// <param name="fileName">XML file with XmlTranslation</param>
        public void LoadXml(string fileName)
        {
            // If Load throws, the document has already been emptied, so the localize methods
            // return early until a successful load.
            this.xmlTranslation.RemoveAll();
            this.xmlTranslation.Load(fileName);

            // Cleared because a file loaded directly has no known culture; LoadTranslation sets
            // the culture after this call returns.
            this.loadedCulture = "";
        }

        /// <summary>
        /// Load XmlTranslation from XML stream.
        /// </summary>
        /// <param name="stream">XML stream with XmlTranslation.</param>
        public void LoadXml(System.IO.Stream stream)
        {
            this.xmlTranslation.RemoveAll();
            this.xmlTranslation.Load(stream);

            // Same rule as the file overload: the culture is unknown for a stream.
            this.loadedCulture = "";
        }

        #endregion

        #region Internal Methods


        /// <summary>
        /// Localizes the specified control and its child controls
        /// using the loaded translation XML.
        /// </summary>
        /// <param name="control">Control to be localized</param>
        internal void LocalizeChildDialogControl(Control control)
        {
            // Nothing is applied while disabled or before a document with a root element is
            // loaded.
            if(!this.isEnabled || this.xmlTranslation.DocumentElement == null)
                return;

            // The search is depth-first over the whole document and matches on the short type
            // name, so the first node in document order with that "type" wins.
            XmlNode controlNode = this.FindNodeByAttribute(this.xmlTranslation.DocumentElement, "type", control.GetType().Name);

            if(controlNode != null)
            {
                // The matched node's own attributes apply to the control itself, for example its
                // Text caption and size.
                this.SetControlAttributes(controlNode, control);

                // Set the child controls of the dialog
                foreach (XmlNode childNode in controlNode.ChildNodes)
                {
                    // Only "control" children are applied here; "form" children are handled by
                    // LocalizeChildDialogControls.
                    if (childNode.Name == "control")
                    {
                        // Every "control" node must carry a "name" attribute; the search covers
                        // all descendants, which matches the flat list the template writes.
                        Control childDialogControl = this.FindChildControlByName(childNode.Attributes["name"].Value, control);
                        // Names in the XML that have no matching control are skipped without
                        // error.
                        if (childDialogControl != null)
                        {
                            this.SetControlAttributes(childNode, childDialogControl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Localize property dialog forms that are not controls.
        /// </summary>
        /// <param name="propertyDialog">Property dialog</param>
        internal void LocalizeChildDialogControls(Control propertyDialog)
        {
            // Unlike LocalizeChildDialogControl, this also walks "form" nodes that describe the
            // tab dialogs hosted inside the property dialog.
            if (!this.isEnabled)
            {
                return;
            }

            //Enable Designer translation.
            this.isEnabled = true;

            if (this.xmlTranslation.DocumentElement == null)
                return;

            // For the template this finds the top-level "control" node whose type is the dialog's
            // short type name.
            XmlNode controlNode = this.FindNodeByAttribute(this.xmlTranslation.DocumentElement, "type", propertyDialog.GetType().Name);

            if (controlNode != null)
            {
                this.SetControlAttributes(controlNode, propertyDialog);

                // Set the child controls of the dialog
                foreach (XmlNode childNode in controlNode.ChildNodes)
                {
                    if (childNode.Name == "control")
                    {
                        Control childDialogControl = this.FindChildControlByName(childNode.Attributes["name"].Value, propertyDialog);
                        if (childDialogControl != null)
                        {
                            this.SetControlAttributes(childNode, childDialogControl);
                        }

                    }
                }

                // Set attributes of child dialogs.
                foreach (XmlNode childDialogNode in controlNode.ChildNodes)
                {
                    // A "form" node describes an embedded dialog type; every descendant control of
                    // that type gets the same settings.
                    if (childDialogNode.Name == "form")
                    {
                        //Find children dialogs by type
                        ArrayList childDialogs = FindChildControlsByType(childDialogNode.Attributes["type"].Value, propertyDialog);

                        // Several instances of one type can exist, for example an axes dialog on
                        // both the X and Y axis tabs.
                        foreach (Control childDialog in childDialogs)
                        {
                            if (childDialog != null)
                            {
                                //Localize dialog
                                this.SetControlAttributes(childDialogNode, childDialog);

                                //Set tab page name from XML definition.
                                if (childDialog.Parent is TabPage && childDialogNode.Attributes["Text"] != null)
                                {
                                    // The form's Text becomes the caption of the hosting tab page,
                                    // overriding the text SetControlAttributes gave the dialog
                                    // itself.
                                    childDialog.Parent.Text = childDialogNode.Attributes["Text"].Value;
                                    if (childDialog is Dundas.Charting.WinControl.PropertyDialog.AxesProperties)
                                    {
                                        // Both axis tabs share one "form" node, so the suffix
                                        // tells them apart: a Text of "Axis" shows as "Axis (x)"
                                        // or "Axis (y)".
                                        childDialog.Parent.Text += ((Dundas.Charting.WinControl.PropertyDialog.AxesProperties)childDialog).XAxisMode ? " (x)" : " (y)";
                                    }
                                }

                                foreach (XmlNode childNode in childDialogNode.ChildNodes)
                                {
                                    if (childNode.Name == "control")
                                    {
                                        // Names are looked up only inside this child dialog, so
                                        // equal names in different tab dialogs do not collide.
                                        Control childDialogControl = this.FindChildControlByName(childNode.Attributes["name"].Value, childDialog);
                                        if (childDialogControl != null)
                                        {
                                            this.SetControlAttributes(childNode, childDialogControl);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The chart field is preferred; otherwise the chart comes from the owning ChartUI, and
        /// null means Enabled only stores the flag.
        /// </summary>
        private Chart GetObject()
        {
            if (this.chart != null)
            {
                return this.chart;
            }
            if (this.chartUI != null)
            {
                return this.chartUI.ChartObject;
            }
            return null;
        }

        /// <summary>
        /// Builds a new document each call: a "localization" root holding a "control" node for the
        /// property dialog form and another for the color picker.
        /// </summary>
        private XmlDocument GetXmlTranslation()
        {
            XmlDocument xmlTranslation = new XmlDocument();
            XmlNode rootNode = xmlTranslation.CreateNode(XmlNodeType.Element, "localization", "");
            xmlTranslation.AppendChild(rootNode);

            //propertyDialogForm
            PropertyDialogForm form = new PropertyDialogForm();

            // The top-level node holds type, Text and geometry; the form's child controls are then
            // added beneath it.
            XmlNode propertyDialogFormNode = this.CreateControlNode(xmlTranslation, form);
            this.CreateChildControlNode(propertyDialogFormNode, form);

            //chartProperties
            ChartProperties chartProperties = new ChartProperties();
            // Each tab dialog takes its tab page's caption as Text so the template's "form" node
            // carries the tab title that LocalizeChildDialogControls later writes back to the
            // TabPage.
            chartProperties.Text = form.tabPageChart.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, chartProperties));
            // Each temporary dialog is disposed as soon as its node is built; the nodes keep only
            // strings.
            chartProperties.Dispose();

            //legendProperties
            LegendProperties legendProperties = new LegendProperties();
            legendProperties.Text = form.tabPageLegend.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, legendProperties));
            legendProperties.Dispose();

            //Properties3D
            Area3DProperties area3DProperties = new Area3DProperties();
            area3DProperties.Text = form.tabPage3D.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, area3DProperties));
            area3DProperties.Dispose();

            //labelProperties
            DataPointLabelsProperties labelProperties = new DataPointLabelsProperties();
            labelProperties.Text = form.tabPageLabels.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, labelProperties));
            labelProperties.Dispose();

            //axesProperties
            AxesProperties axesProperties = new AxesProperties();
            axesProperties.Text = form.tabPageXAxis.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, axesProperties));
            axesProperties.Dispose();

            //appearanceProperties
            AppearanceProperties appearanceProperties = new AppearanceProperties();
            appearanceProperties.Text = form.tabPageAppearance.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, appearanceProperties));
            appearanceProperties.Dispose();

            //errorBarsProperties
            SeriesErrorBarsProperties errorBarsProperties = new SeriesErrorBarsProperties();
            errorBarsProperties.Text = form.tabPageErrorBars.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, errorBarsProperties));
            errorBarsProperties.Dispose();

            //formulasProperties
            SeriesFormulasProperties formulasProperties = new SeriesFormulasProperties();
            formulasProperties.Text = form.tabPageFormulas.Text;
            propertyDialogFormNode.AppendChild(this.CreateChildFormNode(xmlTranslation, formulasProperties));
            formulasProperties.Dispose();

            // Appended only after all "form" nodes are added so the form node is complete when it
            // joins the root.
            rootNode.AppendChild(propertyDialogFormNode);

            // The form is disposed last because the tab page texts above are read from it.
            form.Dispose();

            //ColorPicker
            TranslucentColorPicker colorPicker = new TranslucentColorPicker(null);

            // The color picker is created with a null argument only to read its layout for the
            // template.
            XmlNode translucentColorPickerNode = this.CreateControlNode(xmlTranslation, colorPicker);
            this.CreateChildControlNode(translucentColorPickerNode, colorPicker);

            rootNode.AppendChild(translucentColorPickerNode);

            colorPicker.Dispose();

            // The returned document belongs to the caller and is separate from the translation in
            // use.
            return xmlTranslation;
        }

        /// <summary>
        /// Top-level node: identified by "type", with no "name", because FindNodeByAttribute looks
        /// these nodes up by type.
        /// </summary>
        private XmlNode CreateControlNode(XmlDocument xmlTranslation, Control control)
        {
            // Geometry is written as whole-pixel integers, which SetControlAttributes reads back
            // with Convert.ToInt32.
            XmlNode controlNode = xmlTranslation.CreateNode(XmlNodeType.Element, "control", "");
            controlNode.Attributes.Append(this.CreateTypeAttribute(xmlTranslation, control));
            controlNode.Attributes.Append(this.CreateTextAttribute(xmlTranslation, control));
            controlNode.Attributes.Append(this.CreateLeftAttribute(xmlTranslation, control));
            controlNode.Attributes.Append(this.CreateTopAttribute(xmlTranslation, control));
            controlNode.Attributes.Append(this.CreateWidthAttribute(xmlTranslation, control));
            controlNode.Attributes.Append(this.CreateHeightAttribute(xmlTranslation, control));
            return controlNode;
        }

        /// <summary>
        /// A "form" node records only type and Text for the dialog, with no geometry, and lists the
        /// dialog's translatable controls beneath it.
        /// </summary>
        private XmlNode CreateChildFormNode(XmlDocument xmlTranslation, Control control)
        {
            XmlNode controlNode = xmlTranslation.CreateNode(XmlNodeType.Element, "form", xmlTranslation.BaseURI);
            controlNode.Attributes.Append(this.CreateTypeAttribute(xmlTranslation, control));
            controlNode.Attributes.Append(this.CreateTextAttribute(xmlTranslation, control));
            CreateChildControlNode(controlNode, control);
            return controlNode;
        }

        /// <summary>
        /// Only the listed control kinds are written; containers of other kinds are not visited, so
        /// their children do not appear in the template.
        /// </summary>
        private void CreateChildControlNode(XmlNode controlNode, Control control)
        {
            XmlDocument xmlTranslation = controlNode.OwnerDocument;

            foreach (Control childControl in control.Controls)
            {
                // Radio buttons with blank or whitespace-only text are left out, and so are all
                // their descendants, since recursion happens only for written controls.
                if(childControl is System.Windows.Forms.Label || 
                   (childControl is RadioButton && childControl.Text.Trim() != string.Empty) ||
                   childControl is Button ||
                   childControl is CheckBox ||
                                childControl is TextBox ||
                                childControl is GroupBox ||
                                childControl is CheckBox ||
                                childControl is NumericUpDown ||
                   childControl is LocaleListBox ||
                                childControl is LocaleComboBox
                                )
                {
                    // Child nodes carry "name" but no "type"; they are matched by name when
                    // applied.
                    XmlNode childControlNode = xmlTranslation.CreateNode(
                        XmlNodeType.Element, "control", controlNode.BaseURI);

                    childControlNode.Attributes.Append(this.CreateNameAttribute(xmlTranslation, childControl));
                    // Text is omitted for text boxes, numeric up-downs and the locale list and
                    // combo boxes, so applying the template never overwrites their Text.
                    if (
                        !(childControl is TextBox) &&
                        !(childControl is LocaleListBox) &&
                        !(childControl is LocaleComboBox) &&
                        !(childControl is NumericUpDown))
                        childControlNode.Attributes.Append(this.CreateTextAttribute(xmlTranslation, childControl));
                    childControlNode.Attributes.Append(this.CreateLeftAttribute(xmlTranslation, childControl));
                    childControlNode.Attributes.Append(this.CreateTopAttribute(xmlTranslation, childControl));
                    childControlNode.Attributes.Append(this.CreateWidthAttribute(xmlTranslation, childControl));
                    childControlNode.Attributes.Append(this.CreateHeightAttribute(xmlTranslation, childControl));
                    // RightToLeft is written only for child controls, as the enum name that
                    // SetControlAttributes parses back with Enum.Parse.
                    childControlNode.Attributes.Append(this.CreateRightToLeftAttribute(xmlTranslation, childControl));


                    //Create drop down items node
                    if (childControl is LocaleComboBox)
                    {
                        // Combo and list items go into an "items" child node that
                        // SetControlAttributes reads back for ILocaleListBox controls.
                        XmlNode comboBoxitemsNode = CreateComboBoxItemsNode(xmlTranslation, (ComboBox)childControl);
                        childControlNode.AppendChild(comboBoxitemsNode);
                    }

                    //Create listbox items node
                    if (childControl is LocaleListBox)
                    {
                        XmlNode listBoxitemsNode = CreateListBoxItemsNode(xmlTranslation, (ListBox)childControl);
                        childControlNode.AppendChild(listBoxitemsNode);
                    }

                    controlNode.AppendChild(childControlNode);
                    // Descendants are appended to the same parent node, not to childControlNode,
                    // so a group box and its contents end up as a flat list of siblings.
                    CreateChildControlNode(controlNode, childControl);

                }
            }
        }

        /// <summary>
        /// Every combo box item must be a string; the casts below throw for any other item type.
        /// </summary>
        private XmlNode CreateComboBoxItemsNode(XmlDocument xmlTranslation, ComboBox comboBox)
        {
            XmlNode itemsNode = xmlTranslation.CreateNode(XmlNodeType.Element, "items", xmlTranslation.BaseURI);

            foreach (object item in comboBox.Items)
            {
                XmlNode itemNode = xmlTranslation.CreateNode(XmlNodeType.Element, "item", xmlTranslation.BaseURI);

                XmlAttribute textAttribute = xmlTranslation.CreateAttribute("text");
                textAttribute.Value = (string)item;
                itemNode.Attributes.Append(textAttribute);

                XmlAttribute keyAttribute = xmlTranslation.CreateAttribute("key");
                // The key starts equal to the text, so a translator edits "text" and leaves "key"
                // as the value the control matches on.
                keyAttribute.Value = (string)item;
                itemNode.Attributes.Append(keyAttribute);

                itemsNode.AppendChild(itemNode);
            }

            return itemsNode;
        }

        /// <summary>
        /// Unlike the combo box version, items of any type are accepted.
        /// </summary>
        private XmlNode CreateListBoxItemsNode(XmlDocument xmlTranslation, ListBox comboBox)
        {
            XmlNode itemsNode = xmlTranslation.CreateNode(XmlNodeType.Element, "items", xmlTranslation.BaseURI);

            foreach (object item in comboBox.Items)
            {
                XmlNode itemNode = xmlTranslation.CreateNode(XmlNodeType.Element, "item", xmlTranslation.BaseURI);

                XmlAttribute textAttribute = xmlTranslation.CreateAttribute("text");
                if (item is string)
                {
                    textAttribute.Value = (string)item;
                }
                else
                {
                    // Non-string items are turned into text by the TypeConverter registered for
                    // their runtime type.
                    Type itemType = item.GetType();
                    TypeConverter converter = TypeDescriptor.GetConverter(itemType);

                    textAttribute.Value = converter.ConvertToString(item);
                }
                itemNode.Attributes.Append(textAttribute);

                XmlAttribute keyAttribute = xmlTranslation.CreateAttribute("key");
                // The key copies the converted text, so both attributes start out identical.
                keyAttribute.Value = textAttribute.Value;
                itemNode.Attributes.Append(keyAttribute);

                itemsNode.AppendChild(itemNode);
            }

            return itemsNode;
        }

        private XmlAttribute CreateNameAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute nameAttribute = xmlTranslation.CreateAttribute("name");
            nameAttribute.Value = control.Name;
            return nameAttribute;
        }

        private XmlAttribute CreateTypeAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute typeAttribute = xmlTranslation.CreateAttribute("type");
            // Only the short type name is written, without a namespace, matching the lookups in
            // the localize methods.
            typeAttribute.Value = control.GetType().Name;
            return typeAttribute;
        }

        private XmlAttribute CreateTextAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute textAttribute = xmlTranslation.CreateAttribute("Text");
            textAttribute.Value = control.Text;
            return textAttribute;
        }

        private XmlAttribute CreateRightToLeftAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute rtlAttribute = xmlTranslation.CreateAttribute("RightToLeft");
            // The enum's name, for example "No" or "Yes", is written so Enum.Parse can read it
            // back.
            rtlAttribute.Value = control.RightToLeft.ToString();
            return rtlAttribute;
        }

        private XmlAttribute CreateLeftAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute leftAttribute = xmlTranslation.CreateAttribute("Left");
            leftAttribute.Value = control.Left.ToString();
            return leftAttribute;
        }

        private XmlAttribute CreateTopAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute topAttribute = xmlTranslation.CreateAttribute("Top");
            topAttribute.Value = control.Top.ToString();
            return topAttribute;
        }

        private XmlAttribute CreateWidthAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute widthAttribute = xmlTranslation.CreateAttribute("Width");
            widthAttribute.Value = control.Width.ToString();
            return widthAttribute;
        }

        private XmlAttribute CreateHeightAttribute(XmlDocument xmlTranslation, Control control)
        {
            XmlAttribute heightAttribute = xmlTranslation.CreateAttribute("Height");
            heightAttribute.Value = control.Height.ToString();
            return heightAttribute;
        }

        /// <summary>
        /// Depth-first search that returns the first control in child order whose Name equals the
        /// given name, or null when none does.
        /// </summary>
        private Control FindChildControlByName(string name, Control rootControl)
        {
            foreach (Control control in rootControl.Controls)
            {
                if (control.Name == name)
                {
                    return control;
                }
                // The search goes into every child, not only containers, so it reaches controls at
                // any nesting level.
                Control childControl = FindChildControlByName(name, control);
                if (childControl != null)
                {
                     return childControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Same depth-first search as FindChildControlByName but on the short type name, returning
        /// only the first match.
        /// </summary>
        private Control FindChildControlByType(string type, Control rootControl)
        {
            foreach (Control control in rootControl.Controls)
            {
                if (control.GetType().Name == type)
                {
                    return control;
                }
                Control childControl = FindChildControlByType(type, control);
                if (childControl != null)
                {
                    return childControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every descendant whose short type name matches, in depth-first order; the list
        /// is empty, never null, when none match.
        /// </summary>
        private ArrayList FindChildControlsByType(string type, Control rootControl)
        {
            ArrayList result = new ArrayList();

            foreach (Control control in rootControl.Controls)
            {
                if (control.GetType().Name == type)
                {
                    result.Add( control );
                }
                // Matching controls are also searched, so a dialog nested inside another dialog of
                // the same type is collected as well.
                ArrayList childArray = FindChildControlsByType(type, control);
                if (childArray.Count > 0)
                {
                    result.AddRange( childArray );
                }
            }
            return result;
        }

        /// <summary>
        /// Attributes are applied in document order, so a later one can override an earlier one,
        /// for example Width after a Text change that resized the control.
        /// </summary>
        private void SetControlAttributes(XmlNode node, Control control)
        {
            foreach (XmlAttribute xmlAttribute in node.Attributes)
            {                
                if (xmlAttribute.Name == "Text")
                {
                    control.Text = xmlAttribute.Value;
                }
                else if (xmlAttribute.Name == "RightToLeft")
                {
                    // Enum.Parse throws for a value that is not a RightToLeft name, and the
                    // exception reaches the caller.
                    control.RightToLeft = (RightToLeft)Enum.Parse(typeof(RightToLeft), xmlAttribute.Value);
                }
                else if (xmlAttribute.Name == "Left")
                {
                    // Convert.ToInt32 throws for non-numeric text, and the exception reaches the
                    // caller; only the fallback branch below swallows errors.
                    control.Left = Convert.ToInt32(xmlAttribute.Value);
                }
                else if (xmlAttribute.Name == "Top")
                {
                    control.Top = Convert.ToInt32(xmlAttribute.Value);
                }
                else if (xmlAttribute.Name == "Width")
                {
                    control.Width = Convert.ToInt32(xmlAttribute.Value);
                }
                else if (xmlAttribute.Name == "Height")
                {
                    control.Height = Convert.ToInt32(xmlAttribute.Value);
                }
                else if (xmlAttribute.Name == "name" || 
                         xmlAttribute.Name == "type")
                {
                    //Ignore these attributes
                }
                else
                {
                    // Any other attribute name is treated as a public property of the control and
                    // set through reflection.
                    try
                    {
                        // A name with no matching property makes GetProperty return null, and the
                        // resulting exception is swallowed by the empty catch, as are conversion
                        // failures.
                        Type convertTo = control.GetType().GetProperty(xmlAttribute.Name).PropertyType;
                        TypeConverter converter = TypeDescriptor.GetConverter(convertTo);

                        object objectValue = converter.ConvertFromString(xmlAttribute.Value);
                        // The value is converted from the string by the TypeConverter of the
                        // property's own type, for example a Color from "Red".
                        control.GetType().GetProperty(xmlAttribute.Name).SetValue(control, objectValue, null);
                    }
                    catch { }
                }
            }


            // Set additional properties for some controls
            if (control.GetType().GetInterface("Dundas.Charting.WinControl.ILocaleListBox") != null)
            {
                // Only the first "items" child is read; its items replace the control's list
                // through FillList.
                XmlNode listBoxItems = node.SelectSingleNode( "items" );
                if (listBoxItems != null)
                {
                    // Each entry becomes "text|||key", so the control can show the translated text
                    // while keeping the untranslated key.
                    StringCollection list = new StringCollection();

                    foreach (XmlNode item in listBoxItems)
                    {
                        if (item.Name == "item")
                        {
                            XmlAttribute textAttrib = item.Attributes["text"];
                            XmlAttribute keyAttrib = item.Attributes["key"];

                            // Items with a missing or blank text or key are skipped, and so are
                            // non-"item" children.
                            if (textAttrib != null && keyAttrib != null && textAttrib.Value.Trim() != string.Empty && keyAttrib.Value.Trim() != string.Empty)
                            {
                                list.Add(textAttrib.Value + LocalizationManager.localeListboxSeparator + keyAttrib.Value);
                            }
                        }
                    }
                    // An empty or fully skipped list leaves the control's current items unchanged.
                    if (list.Count > 0)
                    {
                        ((ILocaleListBox)control).FillList(list);
                    }
                }

                
            }
        }

        /// <summary>
        /// Depth-first search for the first descendant of controlNode carrying the given attribute
        /// and value; controlNode itself is not tested.
        /// </summary>
        private XmlNode FindNodeByAttribute(XmlNode controlNode, string attribute, string key)
        {
            foreach (XmlNode childNode in controlNode.ChildNodes)
            {
                // Non-element nodes such as text or comments have no attribute collection and are
                // skipped.
                if (childNode.Attributes == null)
                {
                    continue;
                }

                foreach (XmlAttribute xmlAttribute in childNode.Attributes)
                {
                    if (xmlAttribute.Name == attribute && xmlAttribute.Value == key)
                    {
                        return childNode;
                    }
                    else
                    {
                        // The recursion into the child runs once for each non-matching attribute,
                        // so a child with no attributes is never searched below.
                        XmlNode node = FindNodeByAttribute(childNode, attribute, key);
                        if (node != null)
                        {
                            return node;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The name is in the form "de-DE"; it fills the "{0}" placeholder and is compared with
        /// loadedCulture.
        /// </summary>
        private string GetSystemUICulture()
        {
            return Thread.CurrentThread.CurrentUICulture.Name;
        }

        /// <summary>
        /// Called only from Enabled's setter; an empty path loads nothing and keeps the current
        /// document.
        /// </summary>
        private void LoadTranslation()
        {
            if (this.CultureXmlPath == string.Empty)
            {
                return;
            }
            string cultureXmlPath = this.CultureXmlPath;
            // Example: "Translation.{0}.xml" with UI culture "de-DE" loads
            // "Translation.de-DE.xml".
            if (cultureXmlPath.Contains("{0}"))
            {
                string culture = this.GetSystemUICulture();
                cultureXmlPath = cultureXmlPath.Replace("{0}", culture);
                this.LoadXml(cultureXmlPath);
                // Set after LoadXml, which clears loadedCulture; if the load throws, this line is
                // never reached.
                this.loadedCulture = culture;
            }
            else
            {
                // Without a placeholder the same file serves every culture, so no culture is
                // recorded for it.
                this.LoadXml(cultureXmlPath);
                this.loadedCulture = "";
            }
        }

        #endregion

        #endregion



    }
}
