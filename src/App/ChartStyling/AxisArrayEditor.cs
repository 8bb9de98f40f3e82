/*
 * Edits arrays of chart axes in a design-time collection dialog that does not allow existing axes
 * to be removed. CreateCollectionForm stores the dialog it builds, turns on the help and command
 * panes of the dialog's property grid, and hides buttons that match two names or have no text.
 * ShowHelp later searches that stored dialog for its property grid. When a property or array value
 * is selected, it sets a temporary help topic made from the owning type and the property name. The
 * HelpTopic getter returns that topic while base.ShowHelp runs, and the topic is reset afterwards.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace App.ChartStyling
{
    internal class AxisArrayEditor : ArrayEditor
    {
        private string helpTopic = StringDecoder.Decode("");

        public AxisArrayEditor() : 
                base(typeof(Dundas.Charting.WinControl.Axis[]))
        {
        }

        /// <summary>
        /// Returning false for every value reports that none of the original axes may be removed.
        /// </summary>
        protected override bool CanRemoveInstance(object value)
        {
            return false;
        }

        private CollectionEditor.CollectionForm collectionForm;

        public override object EditValue(ITypeDescriptorContext context, 
               IServiceProvider provider, object value)
        {
            return base.EditValue(context,
                    provider, value);
        }

        protected override string HelpTopic
        {
            get
            {

                // An empty topic means no grid item was captured, so the base editor's topic
                // applies.
                if (helpTopic.Length == 0)
                {
                    return base.HelpTopic;
                }
                
                return helpTopic;

            }            
        }

        protected override void ShowHelp()
        {
            helpTopic = StringDecoder.Decode("");

            PropertyGrid propFrid = null;

            // collectionForm is assigned only in CreateCollectionForm, so before the dialog exists
            // no grid is searched and the base topic stays in effect.
            if (collectionForm != null)
            {
                foreach (Control c in collectionForm.Controls)
                {
                    if (c is PropertyGrid)
                    {
                        propFrid = (PropertyGrid)c;
                        break;
                    }

                }
            }

            if (propFrid != null)
            {
                GridItem gi = propFrid.SelectedGridItem;

                if (gi != null)
                {
                    // Category rows and other grid item kinds leave the topic unchanged.
                    if (gi.GridItemType == GridItemType.Property ||
                                gi.GridItemType == GridItemType.ArrayValue)
                    {
                        helpTopic = gi.PropertyDescriptor.ComponentType.ToString() +
                            StringDecoder.Decode("ᒗ") + gi.PropertyDescriptor.Name;
                    }
                }
            }

            base.ShowHelp();
            // Clearing after base.ShowHelp keeps the item-specific topic out of later reads of
            // HelpTopic.
            helpTopic = StringDecoder.Decode("");

        }

        protected override CollectionEditor.CollectionForm CreateCollectionForm()
        {
            collectionForm = base.CreateCollectionForm();

            PropertyGrid propFrid;

            foreach (Control ctl in collectionForm.Controls)
            {
                if (ctl is PropertyGrid)
                {
                    propFrid = (PropertyGrid)ctl;
                    propFrid.HelpVisible = true;
                    propFrid.CommandsVisibleIfAvailable = true;
                }

                if (ctl is Button && ctl is Button)
                {
                    if (((Button)ctl).Name == StringDecoder.Decode("ᓊᓍᓍᒫᓞᓝᓝᓘᓗ") ||
                                            ((Button)ctl).Name == StringDecoder.Decode("ᓛᓎᓖᓘᓟᓎᒫᓞᓝᓝᓘᓗ"))
                    {
                        ((Button)ctl).Hide();
                    }

                    // Buttons with no caption are hidden too, whatever their name.
                    if (((Button)ctl).Text.Length == 0)
                    {
                        ((Button)ctl).Hide();
                    }
                }
            }

            return collectionForm;
        }
    }
}
