/*
 * A modal dialog that lets the user pick a chart keyword from a supplied list of KeywordInfo
 * items, optionally add a Y value index and a numeric format, and leaves the assembled string in
 * the keyword field. On load it fills the list and parses the incoming keyword back into the list
 * selection, index spinner and format controls. Changes to the format type, precision or user
 * format text all call UpdateSample, which formats a sample number with the string GetFormatString
 * builds. OK, or a double-click on a keyword, rebuilds keyword as the keyword text, then "Y" plus
 * the index, then the format in braces.
 */
namespace App.ChartStyling
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dundas.Charting.WinControl.Utilities; // Keyword class

	/// <summary>
	/// Format editor form.
	/// </summary>
	internal class KeywordEditorForm2 :
		System.Windows.Forms.Form
	{
		/// <summary>
		/// Enumerated as KeywordInfo on load, so any other element type makes the foreach throw;
		/// null leaves the list empty and skips parsing.
		/// </summary>
		private ArrayList							applicableKeywords;
		/// <summary>
		/// Holds the keyword to parse on load and, after OK, the rebuilt result. It must be
		/// non-null when the form loads, because Load reads its Length first. buttonOk_Click resets
		/// it to empty, so OK with no selection yields an empty string.
		/// </summary>
		internal string								keyword = string.Empty;
		/// <summary>
		/// Load copies this to the spinner Maximum only when it is 0 to 9, and disables the index
		/// controls when it is zero or less. The default of 9 matches the designer Maximum.
		/// </summary>
		private int									maxYValueIndex = 9;

		#region Windows Form Designer generated code
		
		private System.Windows.Forms.GroupBox groupBoxKeywords;
		private System.Windows.Forms.ListBox listBoxKeywords;
		private System.Windows.Forms.GroupBox groupBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.GroupBox groupBoxFormat;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.NumericUpDown numericUpDownYValue;
		private System.Windows.Forms.Label labelYValue;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.Label labelPrecision;
		private System.Windows.Forms.TextBox textBoxCustomFormat;
		private System.Windows.Forms.Label labelCustomFormat;
		private System.Windows.Forms.Label labelSample;
		private System.Windows.Forms.TextBox textBoxSample;
		private System.Windows.Forms.TextBox textBoxPrecision;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// With this constructor applicableKeywords stays null, so Load shows an empty list with
		/// format None.
		/// </summary>
		public KeywordEditorForm2()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

		/// <summary>
		/// Customized constructor
		/// </summary>
		/// <param name="applicableKeywords">Keywords list.</param>
		/// <param name="keyword">Keyword.</param>
		/// <param name="maxYValueIndex">Maximum value index (0-9).</param>
		public KeywordEditorForm2(ArrayList applicableKeywords, string keyword, int maxYValueIndex)
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// These are only stored here; the controls are filled from them in
			// KeywordEditorForm_Load.
			this.applicableKeywords = applicableKeywords;
			this.keyword = keyword;
			this.maxYValueIndex = maxYValueIndex;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip, so it is released only on an explicit dispose.
			if( disposing )
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxKeywords = new System.Windows.Forms.GroupBox();
			this.listBoxKeywords = new System.Windows.Forms.ListBox();
			this.groupBoxDescription = new System.Windows.Forms.GroupBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.groupBoxFormat = new System.Windows.Forms.GroupBox();
			this.textBoxPrecision = new System.Windows.Forms.TextBox();
			this.labelSample = new System.Windows.Forms.Label();
			this.textBoxSample = new System.Windows.Forms.TextBox();
			this.numericUpDownYValue = new System.Windows.Forms.NumericUpDown();
			this.labelYValue = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.labelPrecision = new System.Windows.Forms.Label();
			this.labelFormat = new System.Windows.Forms.Label();
			this.labelCustomFormat = new System.Windows.Forms.Label();
			this.textBoxCustomFormat = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(components);
			this.groupBoxKeywords.SuspendLayout();
			this.groupBoxDescription.SuspendLayout();
			this.groupBoxFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownYValue)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBoxKeywords.Controls.Add(this.listBoxKeywords);
			this.groupBoxKeywords.Location = new System.Drawing.Point(8, 16);
			this.groupBoxKeywords.Name = "groupBox1";
			this.groupBoxKeywords.Size = new System.Drawing.Size(216, 232);
			this.groupBoxKeywords.TabIndex = 0;
			this.groupBoxKeywords.TabStop = false;
			this.groupBoxKeywords.Text = "Keywords";
			// 
			// listBox1
			// 
			this.listBoxKeywords.Location = new System.Drawing.Point(8, 24);
			this.listBoxKeywords.Name = "listBox1";
			this.listBoxKeywords.Size = new System.Drawing.Size(200, 199);
			this.listBoxKeywords.TabIndex = 0;
			this.listBoxKeywords.DoubleClick += new EventHandler(this.listBoxKeywords_DoubleClick);
			this.listBoxKeywords.SelectedIndexChanged += new System.EventHandler(this.listBoxKeywords_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBoxDescription.Controls.Add(this.labelDescription);
			this.groupBoxDescription.Location = new System.Drawing.Point(240, 16);
			this.groupBoxDescription.Name = "groupBox2";
			this.groupBoxDescription.Size = new System.Drawing.Size(328, 88);
			this.groupBoxDescription.TabIndex = 1;
			this.groupBoxDescription.TabStop = false;
			this.groupBoxDescription.Text = "Description";
			// 
			// label1
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 24);
			this.labelDescription.Name = "label1";
			this.labelDescription.Size = new System.Drawing.Size(304, 56);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = "\r\n";
			// 
			// button1
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(308, 260);
			this.buttonCancel.Name = "button1";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "C&ancel";
			// 
			// button2
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(196, 260);
			this.buttonOk.Name = "button2";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "&OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// groupBox3
			// 
			this.groupBoxFormat.Controls.Add(this.textBoxPrecision);
			this.groupBoxFormat.Controls.Add(this.labelSample);
			this.groupBoxFormat.Controls.Add(this.textBoxSample);
			this.groupBoxFormat.Controls.Add(this.numericUpDownYValue);
			this.groupBoxFormat.Controls.Add(this.labelYValue);
			this.groupBoxFormat.Controls.Add(this.comboBoxFormat);
			this.groupBoxFormat.Controls.Add(this.labelPrecision);
			this.groupBoxFormat.Controls.Add(this.labelFormat);
			this.groupBoxFormat.Controls.Add(this.labelCustomFormat);
			this.groupBoxFormat.Controls.Add(this.textBoxCustomFormat);
			this.groupBoxFormat.Location = new System.Drawing.Point(240, 112);
			this.groupBoxFormat.Name = "groupBox3";
			this.groupBoxFormat.Size = new System.Drawing.Size(328, 136);
			this.groupBoxFormat.TabIndex = 2;
			this.groupBoxFormat.TabStop = false;
			this.groupBoxFormat.Text = "Formatting (available for some keywords)";
			// 
			// textBox4
			// 
			this.textBoxPrecision.Location = new System.Drawing.Point(112, 48);
			this.textBoxPrecision.Name = "textBox4";
			this.textBoxPrecision.Size = new System.Drawing.Size(64, 20);
			this.textBoxPrecision.TabIndex = 3;
			this.textBoxPrecision.TextChanged += new System.EventHandler(this.textBoxPrecision_TextChanged);
			// 
			// label4
			// 
			this.labelSample.Location = new System.Drawing.Point(8, 72);
			this.labelSample.Name = "label4";
			this.labelSample.Size = new System.Drawing.Size(96, 23);
			this.labelSample.TabIndex = 7;
			this.labelSample.Text = "Format result:";
			this.labelSample.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox3
			// 
			this.textBoxSample.Location = new System.Drawing.Point(112, 72);
			this.textBoxSample.Name = "textBox3";
			this.textBoxSample.ReadOnly = true;
			this.textBoxSample.Size = new System.Drawing.Size(192, 20);
			this.textBoxSample.TabIndex = 8;
			// 
			// numericUpDown1
			// 
			this.numericUpDownYValue.CausesValidation = false;
			this.numericUpDownYValue.Location = new System.Drawing.Point(112, 104);
			this.numericUpDownYValue.Maximum = new System.Decimal(new int[] {
															   9,
															   0,
															   0,
															   0});
			this.numericUpDownYValue.Name = "numericUpDown1";
			this.numericUpDownYValue.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownYValue.TabIndex = 10;
			this.numericUpDownYValue.ValueChanged += new System.EventHandler(this.numericUpDownYValue_ValueChanged);
			// 
			// label3
			// 
			this.labelYValue.Location = new System.Drawing.Point(8, 104);
			this.labelYValue.Name = "label3";
			this.labelYValue.Size = new System.Drawing.Size(96, 23);
			this.labelYValue.TabIndex = 9;
			this.labelYValue.Text = "Y Value Index:";
			this.labelYValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox1
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.Items.AddRange(new object[] {
													"None",
													"Currency",
													"Decimal number",
													"Scientific",
													"Fixed point",
													"General number",
													"Number with commas",
													"Percentage",
													"User"});
			this.comboBoxFormat.Location = new System.Drawing.Point(112, 24);
			this.comboBoxFormat.MaxDropDownItems = 10;
			this.comboBoxFormat.Name = "comboBox1";
			this.comboBoxFormat.Size = new System.Drawing.Size(192, 21);
			this.comboBoxFormat.TabIndex = 1;
			this.comboBoxFormat.SelectedIndexChanged += new EventHandler(this.comboBoxFormat_SelectedIndexChanged);
			// 
			// label1
			// 
			this.labelPrecision.Location = new System.Drawing.Point(8, 48);
			this.labelPrecision.Name = "label1";
			this.labelPrecision.Size = new System.Drawing.Size(96, 23);
			this.labelPrecision.TabIndex = 2;
			this.labelPrecision.Text = "Format string:";
			this.labelPrecision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.labelFormat.Location = new System.Drawing.Point(8, 24);
			this.labelFormat.Name = "label2";
			this.labelFormat.Size = new System.Drawing.Size(96, 23);
			this.labelFormat.TabIndex = 0;
			this.labelFormat.Text = "Format type:";
			this.labelFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.labelCustomFormat.Location = new System.Drawing.Point(8, 48);
			this.labelCustomFormat.Name = "label5";
			this.labelCustomFormat.Size = new System.Drawing.Size(96, 23);
			this.labelCustomFormat.TabIndex = 4;
			this.labelCustomFormat.Text = "User format:";
			this.labelCustomFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelCustomFormat.Visible = false;
			// 
			// textBox2
			// 
			this.textBoxCustomFormat.Location = new System.Drawing.Point(112, 48);
			this.textBoxCustomFormat.Name = "textBox2";
			this.textBoxCustomFormat.Size = new System.Drawing.Size(192, 20);
			this.textBoxCustomFormat.TabIndex = 5;
			this.textBoxCustomFormat.Visible = false;
			this.textBoxCustomFormat.TextChanged += new System.EventHandler(this.textBoxCustomFormat_TextChanged);
			// 
			// KeywordEditorForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(578, 295);
			this.Controls.Add(this.groupBoxFormat);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBoxDescription);
			this.Controls.Add(this.groupBoxKeywords);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KeywordEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Keyword Editor";
			this.Load += new System.EventHandler(this.KeywordEditorForm_Load);
			this.groupBoxKeywords.ResumeLayout(false);
			this.groupBoxDescription.ResumeLayout(false);
			this.groupBoxFormat.ResumeLayout(false);
			this.groupBoxFormat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownYValue)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Events

		private void KeywordEditorForm_Load(object sender, EventArgs e)
		{
			// Initialize controls
			if(this.maxYValueIndex >= 0 && this.maxYValueIndex < 10)
			{
				// Out-of-range values keep the designer Maximum of 9, e.g. 15 leaves the limit at
				// 9 with the spinner enabled; 3 gives Maximum 3; 0 gives Maximum 0 with the
				// spinner disabled.
				this.numericUpDownYValue.Maximum = this.maxYValueIndex;
			}
			this.numericUpDownYValue.Enabled = this.maxYValueIndex > 0;
			this.labelYValue.Enabled = this.maxYValueIndex > 0;

			this.toolTip.SetToolTip(this.textBoxCustomFormat, 
				"When ExpandKeywords = True, keyword #SER will be replaced automatically with the name of the series." +
				"\n" + "\n" +
				"Example:" + "\n" +
				"    #SER" +
				"    This is the series named #SER" + "\n" +
				"\n" +
				"    Result:" +
				"    " +
				"    This is the series named Series 1" +
				"" );
				
			// Moving from no selection to 0 raises comboBoxFormat_SelectedIndexChanged, which
			// disables the format detail controls and clears the sample before any parsing runs.
			this.comboBoxFormat.SelectedIndex = 0;

			// Add keywords
			if(this.applicableKeywords != null)
			{
				foreach(KeywordInfo item in this.applicableKeywords)
				{
					this.listBoxKeywords.Items.Add(item);
				}
			}

			// Selecting item 0 raises listBoxKeywords_SelectedIndexChanged, which fills the
			// description and enables the matching controls.
			if(this.keyword.Length == 0 || this.applicableKeywords == null)
			{
				// Select the first item in the list
				if(this.listBoxKeywords.Items.Count > 0)
					this.listBoxKeywords.SelectedIndex = 0;
				this.comboBoxFormat.SelectedIndex = 0;
				return;
			}

			// Loop through keyword list and parse the input string
			bool	found = false;
			// Each keyword form is tested with StartsWith in list order, and the first match wins.
			// Trace for a 4-character form k and input k+"Y2{N2}": pos 4 is 'Y', so pos becomes 5.
			// The digit 2 sets the spinner and pos becomes 6. '{' plus the trailing '}' give
			// format "N2", which selects index 6 with precision "2".
			foreach(KeywordInfo info in this.applicableKeywords)
			{
				string[]	keywords	= info.GetKeywords();
				foreach(string k in keywords)
				{
					if(this.keyword.StartsWith(k))
					{
						this.listBoxKeywords.SelectedItem = info;
						int		pos		= k.Length;

						// Check Y value index
						if(info.SupportsValueIndex && this.keyword.Length > pos && this.keyword[pos] == 'Y')
						{
							++pos;

							// Parse Y value
							if(this.keyword.Length > pos && char.IsDigit(this.keyword[pos]) )
							{
								// Only one digit is read, so "Y12" reads 1 and leaves pos on '2',
								// which fails the '{' test. Values above maxYValueIndex fall back
								// to 0.
								int value = int.Parse(this.keyword.Substring(pos, 1));
								if(value < 0 || value > this.maxYValueIndex)
								{
									value = 0;
								}
								this.numericUpDownYValue.Value = value;
								++pos;
							}
						}

						// Check formatting
						if(info.SupportsFormatting && this.keyword.Length > pos && this.keyword[pos] == '{' && this.keyword.EndsWith("}"))
						{
							// Takes the text between the '{' at pos and the final '}'; "{}" yields
							// an empty format and selects None.
							string		format = this.keyword.Substring(pos + 1, this.keyword.Length - pos - 2);
							if(format.Length == 0)
							{
								this.comboBoxFormat.SelectedIndex = 0;
							}
							else if( format.Length == 1 || 
								format.Length == 2 && char.IsDigit(format[1]) ||
								format.Length == 3 && char.IsDigit(format[2]) )
							{
								// Only a letter followed by at most two digits is treated as a
								// standard type, e.g. "C2" or "F10". Other letters, such as "X2",
								// and longer text such as "0.00" go to User with the whole text.
								if(format[0] == 'C')
									this.comboBoxFormat.SelectedIndex = 1;
								else if(format[0] == 'D')
									this.comboBoxFormat.SelectedIndex = 2;
								else if(format[0] == 'E')
									this.comboBoxFormat.SelectedIndex = 3;
								else if(format[0] == 'F')
									this.comboBoxFormat.SelectedIndex = 4;
								else if(format[0] == 'G')
									this.comboBoxFormat.SelectedIndex = 5;
								else if(format[0] == 'N')
									this.comboBoxFormat.SelectedIndex = 6;
								else if(format[0] == 'P')
									this.comboBoxFormat.SelectedIndex = 7;
								else 
								{
									this.comboBoxFormat.SelectedIndex = 8;
									this.textBoxCustomFormat.Text = format;
								}

								// The precision box gets everything after the letter, e.g. "F10"
								// gives "10". Setting it runs textBoxPrecision_TextChanged
								// validation and UpdateSample.
								if(this.comboBoxFormat.SelectedIndex != 8 && format.Length > 0)
								{
									this.textBoxPrecision.Text = format.Substring(1);
								}
							}
							else
							{
								this.comboBoxFormat.SelectedIndex = 8;
								this.textBoxCustomFormat.Text = format;
							}
						}

						// The match counts as found even if the text after the keyword did not
						// parse; the remaining forms and items are not tried.
						found = true;
						break;
					}
				}

				if(found)
				{
					break;
				}
			}
		}
		/// <summary>
		/// Index 0 (None) disables every format detail control. User and the precision controls
		/// share the same location, so only one pair is visible at a time.
		/// </summary>
		private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.labelCustomFormat.Enabled = this.comboBoxFormat.SelectedIndex > 0;
			this.textBoxCustomFormat.Enabled = this.comboBoxFormat.SelectedIndex > 0;
			this.labelPrecision.Enabled = this.comboBoxFormat.SelectedIndex > 0;
			this.textBoxPrecision.Enabled = this.comboBoxFormat.SelectedIndex > 0;
			this.labelSample.Enabled = this.comboBoxFormat.SelectedIndex > 0;
			this.textBoxSample.Enabled = this.comboBoxFormat.SelectedIndex > 0;

			// This compares the item text, so the designer list entry must stay exactly "User".
			bool		isUserFormat = (string)this.comboBoxFormat.SelectedItem == "User";

			this.labelCustomFormat.Visible = isUserFormat;
			this.textBoxCustomFormat.Visible = isUserFormat;
			this.labelPrecision.Visible = !isUserFormat;
			this.textBoxPrecision.Visible = !isUserFormat;

			this.UpdateSample();
		}

		private void listBoxKeywords_SelectedIndexChanged(object sender, EventArgs e)
		{
			KeywordInfo	info = this.listBoxKeywords.SelectedItem as KeywordInfo;
			if(info != null)
			{
				// Descriptions store line breaks as a backslash followed by n, and these are
				// turned into real newlines here.
				this.labelDescription.Text = info.Description.Replace(@"\n", "\n");
				// Disabling the whole group stops format edits; buttonOk_Click also checks
				// SupportsFormatting, so stale format values are not written.
				this.groupBoxFormat.Enabled = info.SupportsFormatting;
				this.labelYValue.Enabled = info.SupportsValueIndex;
				this.numericUpDownYValue.Enabled = info.SupportsValueIndex && this.maxYValueIndex > 0;
				this.labelYValue.Enabled = info.SupportsValueIndex && this.maxYValueIndex > 0;
			}
		}

		/// <summary>
		/// AcceptButton is buttonOk, whose DialogResult of OK closes the dialog after
		/// buttonOk_Click has built keyword.
		/// </summary>
		private void listBoxKeywords_DoubleClick(object sender, EventArgs e)
		{
			this.AcceptButton.PerformClick();
		}

		/// <summary>
		/// Only the first two characters must be digits, so "12a" passes. Clearing the text
		/// re-raises this handler, which then passes and refreshes the sample.
		/// </summary>
		private void textBoxPrecision_TextChanged(object sender, EventArgs e)
		{
			if( this.textBoxPrecision.Text.Length >= 1 && 
				!char.IsDigit(this.textBoxPrecision.Text[0]) )
			{
				MessageBox.Show(this, "The format string should contain numbers after the format type, like 'C2'.", "Keyword Editor");
				this.textBoxPrecision.Text = "";
			}
			else if(this.textBoxPrecision.Text.Length >= 2)
			{
				if(!char.IsDigit(this.textBoxPrecision.Text[0]) ||
					!char.IsDigit(this.textBoxPrecision.Text[1]) )
				{
					MessageBox.Show(this, "The format string should contain numbers after the format type, like 'C2'.", "Keyword Editor");
					this.textBoxPrecision.Text = "";
				}
			}

			this.UpdateSample();
		}

		private void textBoxCustomFormat_TextChanged(object sender, EventArgs e)
		{
			this.UpdateSample();
		}

		/// <summary>
		/// Example: a keyword k with index 2 and Fixed point with precision "2" gives k+"Y2{F2}".
		/// An index of 0 is omitted, so "Y0" is never written, and info.Keyword is written even
		/// when Load matched another form.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			this.keyword = string.Empty;
			KeywordInfo	info = this.listBoxKeywords.SelectedItem as KeywordInfo;
			if(info != null)
			{
				// Add keyword to the string
				this.keyword = info.Keyword;

				// Add Y value index
				if(info.SupportsValueIndex && (int)this.numericUpDownYValue.Value > 0)
				{
					this.keyword = this.keyword + @"Y" + ((int)this.numericUpDownYValue.Value).ToString();
				}

				// Add format pattern
				if(info.SupportsFormatting && this.comboBoxFormat.SelectedIndex > 0 && this.GetFormatString().Length > 0)
				{
					this.keyword = this.keyword + @"{" + this.GetFormatString() + @"}";
				}
			}
		}

		private void numericUpDownYValue_ValueChanged(object sender, EventArgs e)
		{
			if( (int)this.numericUpDownYValue.Value > this.maxYValueIndex && this.numericUpDownYValue.Value < 0 )
			{
				MessageBox.Show(this, @"The index value should be between 0 and " + this.maxYValueIndex.ToString(), "Keyword Editor");
				this.numericUpDownYValue.Value = 0;
			}
		}
		#endregion

		#region Utilities

		/// <summary>
		/// Indexes 1 to 7 give the type letter plus the precision text, e.g. index 4 with "3" gives
		/// "F3" and an empty precision gives "F". Index 8 gives the user text and index 0 gives an
		/// empty string.
		/// </summary>
		private string GetFormatString()
		{
			string	format = string.Empty;
			if(this.comboBoxFormat.Enabled && this.comboBoxFormat.SelectedIndex == 1)
				format = "C" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 2)
				format = "D" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 3)
				format = "E" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 4)
				format = "F" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 5)
				format = "G" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 6)
				format = "N" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 7)
				format = "P" + this.textBoxPrecision.Text;
			else if(this.comboBoxFormat.SelectedIndex == 8)
				format = this.textBoxCustomFormat.Text;

			return format;
		}

		/// <summary>
		/// Most types format the double 12345.6789. Decimal uses the integer 12345, because D
		/// applies only to integral values and throws on a double. Percentage uses 0.126, so "P1"
		/// shows 12.6 with the culture's percent style.
		/// </summary>
		private void UpdateSample()
		{
			string	format = this.GetFormatString();

			// Check formatting
			if(this.comboBoxFormat.SelectedIndex == 0)
			{
				this.textBoxSample.Text = string.Empty;
			}
			else if(this.comboBoxFormat.SelectedIndex == 1)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345.6789);
			}
			else if(this.comboBoxFormat.SelectedIndex == 2)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345);
			}
			else if(this.comboBoxFormat.SelectedIndex == 3)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345.6789);
			}
			else if(this.comboBoxFormat.SelectedIndex == 4)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345.6789);
			}
			else if(this.comboBoxFormat.SelectedIndex == 5)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345.6789);
			}
			else if(this.comboBoxFormat.SelectedIndex == 6)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345.6789);
			}
			else if(this.comboBoxFormat.SelectedIndex == 7)
			{
				this.textBoxSample.Text = string.Format("{0:" + format + "}", 0.126);
			}
			else if(this.comboBoxFormat.SelectedIndex == 8)
			{
				// User text is tried with the double first, then with the integer. Text containing
				// braces can make the composite format string malformed, and string.Format then
				// throws.
				bool		done = false;
				try
				{
					this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345.6789);
					done = true;
				}
				catch(Exception)
				{
				}

				if(!done)
				{
					try
					{
						this.textBoxSample.Text = string.Format("{0:" + format + "}", 12345);
						done = true;
					}
					catch(Exception)
					{
					}
				}

				if(!done)
				{
					// Shown only when both attempts threw.
					this.textBoxSample.Text = "User format string seems invalid";
				}
			}
		}
		#endregion
	}
}
