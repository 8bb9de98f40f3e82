using System;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Drop-down of a property grid that edits a whole number; Enter closes it.
	/// </summary>
	internal class ValueDropDown : UserControl
	{
		#region Fields

		// Box that holds the number
		private NumericUpDown valueBox;

		// Handler that closes the drop-down
		private EventHandler closeHandler = null;

		#endregion

		#region Constructor

		public ValueDropDown()
		{
			this.valueBox = new NumericUpDown();
			this.valueBox.Minimum = int.MinValue;
			this.valueBox.Maximum = int.MaxValue;
			this.valueBox.Dock = DockStyle.Fill;
			this.valueBox.KeyDown += new KeyEventHandler(this.OnValueKeyDown);
			this.Controls.Add(this.valueBox);
			this.Height = this.valueBox.Height;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the handler that closes the drop-down.
		/// </summary>
		internal void SetCloseHandler(EventHandler closeHandler)
		{
			this.closeHandler = closeHandler;
		}

		/// <summary>
		/// Sets the number shown.
		/// </summary>
		internal void SetValue(int value)
		{
			this.valueBox.Value = value;
		}

		/// <summary>
		/// The number edited.
		/// </summary>
		internal int GetValue()
		{
			return (int)this.valueBox.Value;
		}

		private void OnValueKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter && this.closeHandler != null)
			{
				this.closeHandler(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
