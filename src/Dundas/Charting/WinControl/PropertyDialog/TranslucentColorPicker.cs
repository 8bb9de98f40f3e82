using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Dialog of the property pages that picks a color with its opacity: the color comes from
	/// the system color dialog, the opacity (alpha, 0 to 255) is set beside it.
	/// </summary>
	internal class TranslucentColorPicker : Form
	{
		#region Fields

		// Chart whose localization manager translates the dialog, or null
		private Chart chart;

		// Color picked, without its opacity
		private Color baseColor = Color.Black;

		// Set while the color is put into the controls
		private bool settingColor = false;

		private Panel panelColor;
		private Button buttonColor;
		private System.Windows.Forms.Label labelAlpha;
		private NumericUpDown numericUpDownAlpha;
		private Button buttonOk;
		private Button buttonCancel;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the dialog.
		/// </summary>
		/// <param name="chart">Chart whose localization manager translates the dialog, or null.</param>
		public TranslucentColorPicker(Chart chart)
		{
			this.chart = chart;
			this.InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Color picked, with its opacity.
		/// </summary>
		public Color color
		{
			get
			{
				return Color.FromArgb((int)this.numericUpDownAlpha.Value, this.baseColor);
			}
			set
			{
				this.settingColor = true;
				this.baseColor = Color.FromArgb(value.R, value.G, value.B);
				this.numericUpDownAlpha.Value = value.A;
				this.panelColor.BackColor = value;
				this.settingColor = false;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Translates the dialog's texts when the chart's localization manager is enabled.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if(this.chart != null)
			{
				this.chart.UI.LocalizationManager.LocalizeChildDialogControl(this);
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// Picks the color in the system color dialog.
		/// </summary>
		private void buttonColor_Click(object sender, EventArgs e)
		{
			using(ColorDialog colorDialog = new ColorDialog())
			{
				colorDialog.Color = this.baseColor;
				colorDialog.FullOpen = true;
				if(colorDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.baseColor = colorDialog.Color;
					this.panelColor.BackColor = this.color;
				}
			}
		}

		/// <summary>
		/// Shows the opacity set in the sample.
		/// </summary>
		private void numericUpDownAlpha_ValueChanged(object sender, EventArgs e)
		{
			if(!this.settingColor)
			{
				this.panelColor.BackColor = this.color;
			}
		}

		/// <summary>
		/// Lays the dialog's controls out.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelColor = new Panel();
			this.buttonColor = new Button();
			this.labelAlpha = new System.Windows.Forms.Label();
			this.numericUpDownAlpha = new NumericUpDown();
			this.buttonOk = new Button();
			this.buttonCancel = new Button();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownAlpha).BeginInit();
			this.SuspendLayout();
			//
			// panelColor
			//
			this.panelColor.BorderStyle = BorderStyle.Fixed3D;
			this.panelColor.Location = new Point(12, 12);
			this.panelColor.Name = "panelColor";
			this.panelColor.Size = new Size(48, 48);
			//
			// buttonColor
			//
			this.buttonColor.Location = new Point(72, 12);
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.Size = new Size(150, 23);
			this.buttonColor.Text = "Color...";
			this.buttonColor.Click += new EventHandler(this.buttonColor_Click);
			//
			// labelAlpha
			//
			this.labelAlpha.Location = new Point(72, 41);
			this.labelAlpha.Name = "labelAlpha";
			this.labelAlpha.Size = new Size(90, 20);
			this.labelAlpha.Text = "Opacity:";
			this.labelAlpha.TextAlign = ContentAlignment.MiddleLeft;
			//
			// numericUpDownAlpha
			//
			this.numericUpDownAlpha.Location = new Point(162, 41);
			this.numericUpDownAlpha.Maximum = 255;
			this.numericUpDownAlpha.Name = "numericUpDownAlpha";
			this.numericUpDownAlpha.Size = new Size(60, 20);
			this.numericUpDownAlpha.Value = 255;
			this.numericUpDownAlpha.ValueChanged += new EventHandler(this.numericUpDownAlpha_ValueChanged);
			//
			// buttonOk
			//
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.Location = new Point(66, 76);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new Size(75, 23);
			this.buttonOk.Text = "OK";
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(147, 76);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			//
			// TranslucentColorPicker
			//
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(234, 111);
			this.Controls.Add(this.panelColor);
			this.Controls.Add(this.buttonColor);
			this.Controls.Add(this.labelAlpha);
			this.Controls.Add(this.numericUpDownAlpha);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TranslucentColorPicker";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Color";
			((System.ComponentModel.ISupportInitialize)this.numericUpDownAlpha).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
