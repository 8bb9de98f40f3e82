/*
 * Shows each nonzero member of an int-backed enumeration as a checkbox and turns the checked boxes
 * back into an enum value. The constructor stores the value and type, then fills the items at
 * once. GetCheckedValue later rebuilds the value from the checked names.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace App.ChartStyling
{
    #region BitFieldEditor

    /// <summary>
    /// Checked list box that edits a flags enumeration which is
    /// backed by an int type.
    /// </summary>
    internal class FlagsCheckedListBox : System.Windows.Forms.CheckedListBox
    {

        private object editValue;
        private System.Type enumType;

        public FlagsCheckedListBox(object editValue, System.Type editType)
        {
            this.editValue = editValue;
            enumType = editType;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FillItems();
        }

        private void FillItems()
        {
            // Both checks come first because the int casts below depend on them.
            if (!enumType.IsEnum)
            {
                throw new System.ArgumentException(StringDecoder.Decode("ᒾᒲᒉᓝᓢᓙᓎᒉᓎᓍᓒᓝᓘᓛᒉᓖᓊᓢᒉᓋᓎᒉᓜᓎᓝᒉᓏᓘᓛᒉᓝᓑᓎᒉᓎᓗᓞᓖᓎᓛᓊᓝᓒᓘᓗᓜᒉᓘᓗᓕᓢᒗ"));
            }
            if (System.Enum.GetUnderlyingType(this.enumType) != (object)typeof(int))
            {
                throw new System.ArgumentException(StringDecoder.Decode("ᒾᒲᒉᓝᓢᓙᓎᒉᓎᓍᓒᓝᓘᓛᒉᓖᓊᓢᒉᓋᓎᒉᓜᓎᓝᒉᓏᓘᓛᒉᓝᓑᓎᒉᓎᓗᓞᓖᓎᓛᓊᓝᓒᓘᓗᓜᒉᓠᓒᓝᓑᒉᒲᓗᓝᒜᒛᒉᓞᓗᓍᓎᓛᓕᓢᓒᓗᓐᒉᓝᓢᓙᓎᒉᓘᓗᓕᓢᒗ"));
            }
            // A null edit value leaves every box unchecked.
            int flags = 0;
            if (null != this.editValue)
            {
                flags = (int)this.editValue;
            }
            foreach (object enumValue in System.Enum.GetValues(this.enumType))
            {
                int value = (int)enumValue;
                // A zero member is skipped, since (flags & 0) == 0 would always check it.
                if (value != 0)
                {
                    // Checked only when all the member's bits are set: flags 5 checks member 4 but
                    // not member 6.
                    bool isChecked = (flags & value) == value;
                    this.Items.Add(System.Enum.GetName(this.enumType, enumValue), isChecked);
                }
            }
        }

        public object GetCheckedValue()
        {
            int flags = 0;
            // Items were added as names, so each is parsed back and OR-ed in.
            foreach (string name in CheckedItems)
            {
                int val = (int)Enum.Parse(enumType, name);
                flags |= val;
            }
            // With nothing checked this yields the enum's zero value.
            return System.Enum.ToObject(enumType, flags);
        }
    }
#endregion BitFieldEditor
}
