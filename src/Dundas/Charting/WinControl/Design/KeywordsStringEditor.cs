using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing ;
using System.Drawing.Design ;
using System.Windows.Forms;
using System.Windows.Forms.Design ;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl.Design
{
    /// <summary>
    /// KeywordsStringEditorForm class is responsible for string editor form.
    /// </summary>
	public class KeywordsStringEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox FormattingRichTextBox;
		private System.Windows.Forms.GroupBox EditorGroupBox;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button InsertButton;
        private System.Windows.Forms.Button EditButton;
		private System.Windows.Forms.Label TopLabel;

		private System.ComponentModel.Container components = null;

		// Holds a list of key words and functions applicable to current property
		internal ArrayList applicableKeywords = new ArrayList();
		// Keywords registry object reference. Can be null
		public KeywordsRegistry KeywordsRegistry = null;

		// Type and property names of the edited object
		private string classTypeName = string.Empty;
		private string propertyName = string.Empty;
		// Result string value to be returned to PropertyGrid editor
		public string ResultString = string.Empty;
		// Initial string value received from PropertyGrid editor
		private string initialString = string.Empty;
		// Maximum Y value index used to provide Y1, Y2, ... etc in formula arguments
		private int maxYValueIndex = 9;

		// Representation of the object enclosed in #{} construct
		string formulaName = string.Empty;
		// Range and index of the # sign enclosing 
		int formulaStringStart = -1;
		int formulaStringLength = -1;

		// Disables multiple call of recursive method.
		private bool ignoreTextChangedEvent = false;

		// Constructor for serialization
		public KeywordsStringEditorForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="initialString"></param>
        /// <param name="classTypeName"></param>
        /// <param name="propertyName"></param>
        /// <param name="maxYValueIndex"></param>
		public KeywordsStringEditorForm(string initialString, string classTypeName, string propertyName, int maxYValueIndex)
		{
			InitializeComponent();
			this.classTypeName = classTypeName;
			this.propertyName = propertyName;
			this.maxYValueIndex = maxYValueIndex;

			this.initialString = initialString;
			this.ResultString = initialString;
		}

		/// <summary>
		/// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// This method init the form.
        /// </summary>
		private void InitializeComponent()
		{
			this.FormattingRichTextBox = new System.Windows.Forms.RichTextBox();
			this.EditorGroupBox = new System.Windows.Forms.GroupBox();
            this.EditButton = new System.Windows.Forms.Button();
			this.InsertButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.TopLabel = new System.Windows.Forms.Label();
			this.EditorGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// FormattingRichTextBox
			// 
			this.FormattingRichTextBox.Location = new System.Drawing.Point(16, 24);
			this.FormattingRichTextBox.Name = "FormattingRichTextBox";
			this.FormattingRichTextBox.Size = new System.Drawing.Size(320, 72);
			this.FormattingRichTextBox.TabIndex = 0;
			this.FormattingRichTextBox.Text = "FormattingRichTextBox";
			this.FormattingRichTextBox.WordWrap = false;
			this.FormattingRichTextBox.SelectionChanged += new System.EventHandler(this.FormattingRichTextBox_SelectionChanged);
			this.FormattingRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormattingRichTextBox_KeyDown);
			this.FormattingRichTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormattingRichTextBox_KeyPress);
			this.FormattingRichTextBox.TextChanged += new System.EventHandler(this.FormattingRichTextBox_TextChanged);
			// 
			// EditorGroupBox
			// 
			this.EditorGroupBox.Controls.Add(this.EditButton);
			this.EditorGroupBox.Controls.Add(this.InsertButton);
			this.EditorGroupBox.Controls.Add(this.FormattingRichTextBox);
			this.EditorGroupBox.Location = new System.Drawing.Point(8, 64);
			this.EditorGroupBox.Name = "EditorGroupBox";
			this.EditorGroupBox.Size = new System.Drawing.Size(520, 104);
			this.EditorGroupBox.TabIndex = 1;
			this.EditorGroupBox.TabStop = false;
			this.EditorGroupBox.Text = "Title and axis labels formatting";
			// 
			// EditButton
			// 
			this.EditButton.Enabled = false;
			this.EditButton.Location = new System.Drawing.Point(352, 64);
			this.EditButton.Name = "EditButton";
			this.EditButton.Size = new System.Drawing.Size(152, 23);
			this.EditButton.TabIndex = 2;
			this.EditButton.Text = "Edit formula";
			this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
			// 
			// InsertButton
			// 
			this.InsertButton.Location = new System.Drawing.Point(352, 32);
			this.InsertButton.Name = "InsertButton";
			this.InsertButton.Size = new System.Drawing.Size(152, 23);
			this.InsertButton.TabIndex = 1;
			this.InsertButton.Text = "Insert formula";
			this.InsertButton.Click += new System.EventHandler(this.InsertButton_Click);
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(176, 180);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(288, 180);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			// 
			// TopLabel
			// 
			this.TopLabel.Location = new System.Drawing.Point(8, 8);
			this.TopLabel.Name = "TopLabel";
			this.TopLabel.Size = new System.Drawing.Size(528, 48);
			this.TopLabel.TabIndex = 0;
			this.TopLabel.Text = "Dundas Websilverlight control allows you to use series and status objects in text" +
				" strings. You put them between # characters, example: \"#VAL cm\" means calculated" +
				" object followed by \"cm\" text string.";
			// 
			// KeywordsStringEditorForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.CancelButton = this.CancelButton;
			this.ClientSize = new System.Drawing.Size(538, 215);
			this.Controls.Add(this.TopLabel);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.EditorGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KeywordsStringEditorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Keywords String Editor";
			this.Load += new System.EventHandler(this.KeywordsStringEditorForm_Load);
			this.EditorGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Controls Events

        /// <summary>
        /// This method is the event handler for the KeywordsStringEditorForm_Load event and it
        /// is called when the form is loaded.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void KeywordsStringEditorForm_Load(object sender, System.EventArgs e)
		{
			this.TopLabel.Text = this.TopLabel.Text.Replace("WWW", "#");
            // Set the available keywords.
			this.applicableKeywords = GetKeywords();
			// With no applicable keywords, neither Insert nor Edit can be used. This happens when
			// the registry is null or the type or property name is empty.
			if(this.applicableKeywords.Count == 0)
			{
				this.InsertButton.Enabled = false;
				this.EditButton.Enabled = false;
			}
			// Update the formatting text box
			this.FormattingRichTextBox.Rtf = FormatRichText(this.initialString);
		}

		/// <summary>
		/// This method is the event handler for the InsertButton_Click event and it is called when the Insert button 
        /// is clicked.
		/// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void InsertButton_Click(object sender, System.EventArgs e)
		{
			App.ChartStyling.KeywordEditorForm2 editor = new App.ChartStyling.KeywordEditorForm2(applicableKeywords, string.Empty, maxYValueIndex);
			DialogResult result = editor.ShowDialog();
			if(result == DialogResult.OK)
			{
				// A positive length means the caret is inside a formula, and the new expression is
				// inserted after that formula.
				if(this.formulaStringLength > 0)
				{	
					// if a formula is selected, the cursor is inside it
					// and we should move it to the end.
					this.FormattingRichTextBox.SelectionStart = this.formulaStringStart + this.formulaStringLength;
					this.FormattingRichTextBox.SelectionLength = 0;
					this.FormattingRichTextBox.SelectedText = editor.keyword;
				}
				else
				{	
					this.FormattingRichTextBox.SelectionLength = this.formulaStringLength;
					this.FormattingRichTextBox.SelectedText = editor.keyword;
				}
			}
			this.FormattingRichTextBox.Focus();
		}

		/// <summary>
		/// This method is the event handler for the EditButton_Click event and it
		/// is called when the Edit button is clicked.
		/// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void EditButton_Click(object sender, System.EventArgs e)
		{
			// Edit is enabled only when a formula contains the caret, so the start and length here
			// come from the last formatting pass.
			string formulaString = this.FormattingRichTextBox.Text.Substring(formulaStringStart, formulaStringLength);
			App.ChartStyling.KeywordEditorForm2 editor = new App.ChartStyling.KeywordEditorForm2(applicableKeywords, formulaString, maxYValueIndex);
			DialogResult result = editor.ShowDialog();
			if(result == DialogResult.OK)
			{
				int start = formulaStringStart;
				int length = this.formulaStringLength;
				// Splices the edited expression in place of the old one. The caret is then placed
				// just after it.
				this.FormattingRichTextBox.Text = this.FormattingRichTextBox.Text.Substring(0, start) + editor.keyword + this.FormattingRichTextBox.Text.Substring(start+length);
				this.FormattingRichTextBox.SelectionStart = start + editor.keyword.Length;
			}
			this.FormattingRichTextBox.Focus();
		}

        /// <summary>
        /// This method is the event handler for the FormattingRichTextBox_TextChanged event and it
        /// is called when the text in the formatting text box changes.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void FormattingRichTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Setting Rtf raises TextChanged again. This flag keeps the rebuild from recursing,
			// and the selection handler honours it as well.
			if(!this.ignoreTextChangedEvent)
			{
				// Set global flag to stop multiple calls of the event
				this.ignoreTextChangedEvent = true;
				// Save the selection and restore it later
				int start = this.FormattingRichTextBox.SelectionStart;
				int length = this.FormattingRichTextBox.SelectionLength;
				// Update coloring 
				this.FormattingRichTextBox.Rtf = FormatRichText(this.FormattingRichTextBox.Text);
                this.FormattingRichTextBox.SelectionStart = start;
				this.FormattingRichTextBox.SelectionLength = length;
				// Turn off flag to enable event
				this.ignoreTextChangedEvent = false;
			}
		}

        /// <summary>
        /// This method is the event handler for the FormattingRichTextBox_SelectionChanged event and it
        /// is called when the text selection is changed.
		/// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void FormattingRichTextBox_SelectionChanged(object sender, System.EventArgs e)
		{
			// We will change selection as Blue segments occur
			if((ModifierKeys & Keys.Shift) != Keys.Shift && !this.ignoreTextChangedEvent)
			{
				this.ignoreTextChangedEvent = true;
				string formula = this.formulaName;			
				// This call is made mainly for its side effect on formulaName. The Rtf is
				// rewritten only when the caret has moved to a different formula, or into or out
				// of one.
				string formattedString = FormatRichText(this.FormattingRichTextBox.Text);
				if(formula != this.formulaName)
				{
					// Save the selection and restore it later
					int start = this.FormattingRichTextBox.SelectionStart;
					// Update coloring 
					this.FormattingRichTextBox.Rtf = formattedString;
					this.FormattingRichTextBox.SelectionStart = start;
					// The selection is collapsed because the rebuilt text no longer matches the
					// old selection length.
					this.FormattingRichTextBox.SelectionLength = 0;
				}
				this.ignoreTextChangedEvent = false;
			}
		}

        /// <summary>
        /// This method is the event handler for the FormattingRichTextBox_KeyPress event and it
        /// is called when the KeyPress event is fired.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void FormattingRichTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blue is colour table entry 2, used for the # of a keyword. Typing '{' there
			// inserts a full #{} block.
			if(e.KeyChar == '{' && (this.FormattingRichTextBox.SelectionColor == Color.Blue))
			{
				// Modify key behavior: replace { with #{}
				e.Handled = true;
				this.FormattingRichTextBox.SelectedText = "#{}";
				// Places the caret between the new braces.
				this.FormattingRichTextBox.SelectionStart = this.FormattingRichTextBox.SelectionStart - 1;
			}
		}

        /// <summary>
        /// This method is the event handler for the FormattingRichTextBox_KeyDown event and it
        /// is called when the KeyDown event is fired.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void FormattingRichTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key removes a whole formula at once, but only while the caret sits inside
			// a recognised one.
			if(e.KeyCode == Keys.Delete && this.formulaStringStart >= 0 && this.formulaStringLength > 0)
			{
                // Modify key behavior: remove the entire formula
				int start = this.formulaStringStart;
                // Remove the entire formula
				string text = this.FormattingRichTextBox.Text.Substring(0, this.formulaStringStart);
				text += this.FormattingRichTextBox.Text.Substring(this.formulaStringStart + this.formulaStringLength);
				// Assigning Text raises TextChanged, which recolours the remaining string.
				this.FormattingRichTextBox.Text = text;
				// Place cursor at the start of the removed formula.
				this.FormattingRichTextBox.SelectionStart = start;
				e.Handled = true;
			}
		}

        /// <summary>
        /// This method is the event handler for the OkButton_Click event and it
        /// is called when the OK button is clicked.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			this.ResultString = this.FormattingRichTextBox.Text;
		}

		/// <summary>
		/// This method reset/apply control formatting font color for reserved keyword syntaxes. 
		/// </summary>
        /// <param name="inputString"></param>
		string FormatRichText(string inputString)
		{
			string rtf = string.Empty;
			// Colour table: \cf1 is black, \cf2 is blue and \cf3 is red. The body uses these
			// indexes, and the KeyPress check looks for blue.
			rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss\fcharset0 Arial;}}"; // Header
			rtf += @"{\colortbl ;\red0\green0\blue0;\red0\green0\blue255;\red255\green0\blue0;}"; // Color table
			rtf += @"\viewkind4\uc1\pard\f0\fs20 "; // Starting text properties
			rtf += ProcessStringTextAndBraces(inputString);
			rtf += @"}"; // End text and document
			return rtf;
		}
		
		/// <summary>
		/// Returns color reserved format for appropriate inputString
		/// </summary>
        /// <param name="inputString"></param>
		string ProcessStringTextAndBraces(string inputString)
		{
			// Loop over the loopString and find the #xxx
			string loopString = inputString;
			string formulaString = string.Empty;
			this.formulaStringStart = -1;
			this.formulaStringLength = 0;

			// Remember the incoming selection start
			int incomingStringSelectionStart = this.FormattingRichTextBox.SelectionStart;

			int extraLength = 0;
			// Each backslash is doubled below, so the caret offset is corrected for the extra
			// character each one adds. For example, in "a\b" with the caret at 3, one backslash
			// lies before the caret, and the caret moves to 4.
			for(int i=0; i<loopString.Length && i<incomingStringSelectionStart; ++i)
			{
				if(loopString[i] == '\\')
				{
					++extraLength;
				}
			}
			incomingStringSelectionStart += extraLength;
			// Backslashes are doubled here, after the caret correction above has already been
			// counted, so RTF reads them as literal characters.
			loopString = loopString.Replace(@"\", @"\\");

			foreach(KeywordInfo formula in this.applicableKeywords)
			{
				string[] keys = formula.GetKeywords();
				foreach(string key in keys)
				{
					int index = 0;
					string name = key.Trim();
					if(name.Length > 0)
					{
						while((index = loopString.IndexOf(name, index)) >= 0)
						{
							int length = name.Length;
							// Allows one "Y" plus at most one digit after the keyword. For
							// example, "VALY2" adds 2 to the matched length. A second digit is
							// left outside the match.
							if(formula.SupportsValueIndex && loopString.Length > index+length && loopString[index+length] == 'Y')
							{
								length += 1;
								if(loopString.Length > index+length && Char.IsDigit(loopString[index+length]))
								{
									length += 1;
								}
							}
							if(formula.SupportsFormatting && loopString.Length > index+length && loopString[index+length] == '{')
							{
								length += 1;
								int closingBrace = loopString.IndexOf("}", index+length);
								if(closingBrace >=0)
								{
									// This makes the length equal to closingBrace - index + 1, so
									// the match runs through the '}'. For example, with index 10,
									// a 4-character name and '}' at 20, the length becomes 11.
									// With no closing brace, only the '{' is included.
									length += (closingBrace - index - length + 1);
								}
							}
							// The caret counts as inside when it is strictly after the match start
							// and no further than the match end.
							bool cursorInsideBraces = (incomingStringSelectionStart > index && !(incomingStringSelectionStart > index+length));
							string head = loopString.Substring(0, index);
							string body = string.Empty;
							body += @"\f0 ";
							if(cursorInsideBraces)
							{
								formulaString = formula.Name;
								formulaString = formulaString + "_" + index.ToString();
								this.formulaStringStart = index;
								// Converts the position from the adjusted string back to the
								// control's real selection coordinates by subtracting the offset
								// accumulated so far.
								this.formulaStringStart -= (incomingStringSelectionStart-this.FormattingRichTextBox.SelectionStart);
								this.formulaStringLength = length;
							}
							// The # in blue, the rest of the keyword in red
							body += @"\cf2 #\cf3 ";
                            // Skip the # char
							body += loopString.Substring(index+1, length-1);
							body += @"\f0\cf1 "; // Reset to default formatting
							// Merge strings together
							head += body;
							head += loopString.Substring(index+length); // tail
							loopString = head;
							// A match that lies before the caret grows by the RTF inserted around
							// it, so the caret offset shifts by the same amount.
							if(index < incomingStringSelectionStart)
							{
								incomingStringSelectionStart += body.Length - length;
							}
							// Skips past the inserted RTF so the same keyword is not found again
							// inside the text just generated.
							index += body.Length;
						}
					}
				}
			}

			// Side effect: the last match containing the caret sets formulaName and enables Edit.
			// The selection handler depends on this to detect when the caret changes formula.
			this.formulaName = formulaString;
			
			if(this.formulaName.Length > 0)
			{
				this.EditButton.Enabled = true;
			}
			else
			{
				this.EditButton.Enabled = false;
			}

			// Convert line breaks into rich text paragraphs
			loopString = loopString.Replace(@"\\}\\}", @"\\}");
			loopString = loopString.Replace(@"\\}", @"\\}");
			loopString = loopString.Replace(@"\v0\f0 \cf1 \\{\cf3 ", @"\\}");
			// Escape braces as reserved control characters:
			loopString = loopString.Replace("{", @"\{");
			loopString = loopString.Replace("}", @"\}");
			return loopString.Replace(@"\cf2 \u ", @"\cf2 \u");
		}

		
		/// <summary>
		/// Get available Chart keywords.
		/// </summary>
		ArrayList GetKeywords()
		{
			ArrayList applicableKeywords = new ArrayList();
			// The list is empty unless a registry is set and both names are non-empty. Type and
			// property names must match exactly after trimming, using comma-separated lists.
			if(this.KeywordsRegistry != null && this.propertyName.Length > 0 && this.classTypeName.Length > 0)
			{
				foreach(KeywordInfo formula in this.KeywordsRegistry.KeywordsList)
				{
					bool applicableToType = false;
					string[] propertyUsesTypes = formula.AppliesToTypes.Split(',');
					foreach(string type in propertyUsesTypes)
					{
						// The comparison is case-sensitive, against the short type name passed in
						// by the editor.
						if(type.Trim() == this.classTypeName)
						{
							applicableToType = true;
							break;
						}
					}
					if(applicableToType)
					{
						string[] appliesToProperties = formula.AppliesToProperties.Split(',');
						foreach(string appliesToProperty in appliesToProperties)
						{
							if(this.propertyName == appliesToProperty.Trim())
							{
								applicableKeywords.Add(formula);
								break;
							}
						}
					}
				}
			}
			return applicableKeywords;
		}

		#endregion

	}

    /// <summary>
    /// KeywordsStringEditor class is the UITypeEditor class for the chart. It is used in 
    /// the PropertyGrid to add a custom Editor.
    /// </summary>
	public class KeywordsStringEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;

		#region Methods

		/// <summary>
		/// EditValue method is overridden to display and process new data.
		/// </summary>
        ///<param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
		public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			if (context != null 
				&& context.Instance != null
				&& provider != null
				&& context.PropertyDescriptor != null)
			{
				// Access the Property Browser's UI display service
				this.edSvc = (IWindowsFormsEditorService)
					provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if(this.edSvc != null)
				{
					// Get series referenece and start calculating the associated with the series status params.
					Series series = null;
					// Get the chart reference from Series object
					Chart chart = null;
							
					// Assign relevant values to dialog box
					object currentObject = context.Instance;
					// Support dsdisigner action list
					if(currentObject is ChartActionList)
					{
						chart = ((ChartActionList)currentObject).Chart;
						ChartActionList.SelectedItemInfo info = ((ChartActionList)currentObject).GetSelectedItemInfo();
						if(info != null)
						{
							currentObject = info.SelectedObject;
						}
					}
					
					if(currentObject is Series)
					{
						series = (Series)currentObject;
					}
					else if(currentObject is DataPoint)
					{
						series = ((DataPoint)currentObject).series;
					}
					else if(currentObject is LegendItem)
					{
						if(((LegendItem)currentObject).Legend != null)
						{
							chart = ((LegendItem)currentObject).Legend.GetChart();
							
							if(((LegendItem)currentObject).Legend.GetChart().Series.IndexOf(((LegendItem)currentObject).GetSeriesName()) >= 0)
							{
								series = ((LegendItem)currentObject).Legend.GetChart().Series[((LegendItem)currentObject).GetSeriesName()];
							}
						}
					}
					else if(currentObject is LegendCellColumn)
					{
						if(((LegendCellColumn)currentObject).GetLegend() != null)
						{
							chart = ((LegendCellColumn)currentObject).GetLegend().GetChart();
						}
					}
					else if(currentObject is Annotation)
					{
						chart = ((Annotation)currentObject).GetChart();
						if(((Annotation)currentObject).AnchorDataPoint != null)
						{
							series = ((Annotation)currentObject).AnchorDataPoint.series;
						}
						else if(chart != null && chart.Series.Count > 0)
						{
							// An annotation with no anchor point takes its Y range from the first
							// series.
							series = chart.Series[0];
						}
					}
					if(chart == null && series != null)
					{
						chart = series.chart;
					}
					// Used only when neither a series nor a chart can be resolved.
					int yIndex = 9; // Backward competability
					if(series != null)
					{
						// This is a zero-based index: for example, 3 Y values per point gives a
						// maximum index of 2.
						yIndex = series.YValuesPerPoint-1;
					}
					else if(chart != null)
					{
						// Without a series, the index is the largest across all series, and 0 when
						// the chart has none.
						yIndex = 0;
						foreach(Series s in chart.Series)
						{
							yIndex = System.Math.Max(yIndex, s.YValuesPerPoint-1);
						}
					}

					// Get instance of the form object.
					KeywordsStringEditorForm dataGridForm = new KeywordsStringEditorForm(
						(string)value, currentObject.GetType().Name, context.PropertyDescriptor.Name, yIndex);
					if(chart != null)
					{
						// The registry may be null if the chart offers no such service. The form
						// then shows no keywords.
						dataGridForm.KeywordsRegistry = (KeywordsRegistry)chart.serviceContainer.GetService(typeof(KeywordsRegistry));
					}
					this.edSvc.ShowDialog(dataGridForm);
					// ResultString keeps the initial value unless OK was clicked, so Cancel
					// returns the value unchanged.
					value = dataGridForm.ResultString;
				}
			}

			return value;
		}
			
		/// <summary>
		/// UITypeEditor Method GetEditStyle has been overrided.
		/// </summary>
        /// <param name="context"></param>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			if (context != null && context.Instance != null) 
			{
				// The editor opens as a modal dialog only when there is an instance to edit.
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}
		#endregion
	}
}
