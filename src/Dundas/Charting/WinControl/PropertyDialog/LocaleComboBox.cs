using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A list control whose items the localization manager translates: each item keeps its
	/// original text (its key), under which the code finds it, while it shows the translation.
	/// </summary>
	internal interface ILocaleListBox
	{
		/// <summary>
		/// Translates the items: each entry is "text|||key", where key is the original text of
		/// an item and text its translation.
		/// </summary>
		/// <param name="list">Translations of the items.</param>
		void FillList(StringCollection list);
	}

	/// <summary>
	/// A list box whose items the localization manager translates.
	/// </summary>
	internal class LocaleListBox : ListBox, ILocaleListBox
	{
		#region Fields

		// Original item of each translated item text
		private Hashtable originalItems = new Hashtable();

		#endregion

		#region ILocaleListBox

		/// <summary>
		/// Translates the items; the selected item stays selected.
		/// </summary>
		/// <param name="list">Translations of the items, "text|||key".</param>
		public void FillList(StringCollection list)
		{
			int selectedIndex = this.SelectedIndex;
			Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox.TranslateItems(this.Items, this.originalItems, list);
			this.SelectedIndex = selectedIndex;
		}

		#endregion
	}
}

namespace Dundas.Charting.WinControl.PropertyDialog
{
	/// <summary>
	/// A drop-down list of the property dialog whose items the localization manager
	/// translates. Items are added under their original texts (enumeration names, chart
	/// type names); the code reads and selects them by those texts.
	/// </summary>
	internal class LocaleComboBox : ComboBox, ILocaleListBox
	{
		#region Fields

		// Original item of each translated item text
		private Hashtable originalItems = new Hashtable();

		// Set while the items are translated, so that the page sees no change of selection
		private bool fillingList = false;

		#endregion

		#region Methods

		/// <summary>
		/// Original text of an item text: the key of a translated item, else the text itself.
		/// </summary>
		/// <param name="item">Text of an item as shown.</param>
		/// <returns>Original text of the item.</returns>
		public string GetOriginalItem(string item)
		{
			if(item != null && this.originalItems.ContainsKey(item))
			{
				return (string)this.originalItems[item];
			}
			return item;
		}

		/// <summary>
		/// Original text of the item at an index.
		/// </summary>
		/// <param name="index">Index of the item.</param>
		/// <returns>Original text of the item.</returns>
		public string GetOriginalItem(int index)
		{
			return this.GetOriginalItem((string)this.Items[index]);
		}

		/// <summary>
		/// Selects the item of an original text; the selection stays when no item has it.
		/// </summary>
		/// <param name="originalItem">Original text of the item.</param>
		public void SetSelectedItem(string originalItem)
		{
			for(int index = 0; index < this.Items.Count; index++)
			{
				if(this.GetOriginalItem(index) == originalItem)
				{
					this.SelectedIndex = index;
					return;
				}
			}
		}

		/// <summary>
		/// Replaces the texts of the items that the list translates and records their original
		/// texts.
		/// </summary>
		/// <param name="items">Items of the list control.</param>
		/// <param name="originalItems">Original text of each translated text.</param>
		/// <param name="list">Translations, "text|||key".</param>
		internal static void TranslateItems(IList items, Hashtable originalItems, StringCollection list)
		{
			Hashtable translations = new Hashtable();
			foreach(string entry in list)
			{
				int separator = entry.IndexOf(LocalizationManager.localeListboxSeparator, StringComparison.Ordinal);
				if(separator >= 0)
				{
					translations[entry.Substring(separator + LocalizationManager.localeListboxSeparator.Length)] = entry.Substring(0, separator);
				}
			}
			for(int index = 0; index < items.Count; index++)
			{
				string original = (string)items[index];
				if(originalItems.ContainsKey(original))
				{
					original = (string)originalItems[original];
				}
				string text = (string)translations[original];
				if(text != null)
				{
					originalItems[text] = original;
					items[index] = text;
				}
			}
		}

		/// <summary>
		/// Raises the selection change, but not while the items are translated.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if(!this.fillingList)
			{
				base.OnSelectedIndexChanged(e);
			}
		}

		#endregion

		#region ILocaleListBox

		/// <summary>
		/// Translates the items; the selected item stays selected.
		/// </summary>
		/// <param name="list">Translations of the items, "text|||key".</param>
		public void FillList(StringCollection list)
		{
			this.fillingList = true;
			try
			{
				int selectedIndex = this.SelectedIndex;
				TranslateItems(this.Items, this.originalItems, list);
				this.SelectedIndex = selectedIndex;
			}
			finally
			{
				this.fillingList = false;
			}
		}

		#endregion
	}
}
