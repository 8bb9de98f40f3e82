/*
 * A dialog for editing a text that contains keywords from a keyword registry, offering only the
 * keywords that apply to the given class type and property. Each text change and each caret move
 * re-renders the box as RTF through GetRtfText, and GetColoredText marks every keyword occurrence,
 * records the keyword under the caret in selectedKeywordStart and selectedKeywordLength, and
 * enables or disables the edit button. Insert, edit and the Delete key all use that recorded
 * range, and insert and edit open KeywordEditorForm2 to pick a keyword. The shared updating flag
 * keeps the re-rendering from re-entering itself. On OK the plain text, after some replacements,
 * becomes resultText.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.ChartStyling
{
    internal class KeywordEditorForm : Form
    {
        private RichTextBox keywordsTextBox;
        private GroupBox keywordsGroupBox;
        private Button okButton;
        private Button cancelButton;
        private Button insertButton;
        private Button editButton;
        private Label descriptionLabel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Keywords offered by this form, filled on Load by GetApplicableKeywords and handed to
        /// each picker dialog.
        /// </summary>
        internal ArrayList keywordList;
        private string propertyName = string.Empty;
        private string classTypeName = string.Empty;
        private string initialString = string.Empty;
        /// <summary>
        /// Read by the caller after the dialog closes; it stays equal to the initial string unless
        /// OK is clicked.
        /// </summary>
        public string resultText = string.Empty;
        /// <summary>
        /// Passed on to each KeywordEditorForm2; it is 9 unless the four-argument constructor sets
        /// it.
        /// </summary>
        private int maxYValueIndex = 9;
        /// <summary>
        /// Must be assigned before the form loads, because with it null GetApplicableKeywords
        /// returns an empty list and both keyword buttons are disabled.
        /// </summary>
        public Dundas.Charting.WinControl.Utilities.KeywordsRegistry keywordRegistry;
        /// <summary>
        /// Name and start offset of the keyword under the caret, or empty when there is none;
        /// comparing it before and after a render tells whether the highlight moved.
        /// </summary>
        private string selectedKeywordInfo = string.Empty;
        /// <summary>
        /// Plain-text start and length of the keyword under the caret; GetColoredText resets them
        /// to -1 and 0 on every render.
        /// </summary>
        private int selectedKeywordStart = -1;
        private int selectedKeywordLength = -1;
        /// <summary>
        /// Set while the box is being re-rendered, because assigning Rtf raises TextChanged and
        /// SelectionChanged again.
        /// </summary>
        private bool updating = false;

        public KeywordEditorForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        public KeywordEditorForm(
            string initialString,
            string classTypeName,
            string propertyName,
            int maxYValueIndex
        )
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.classTypeName = classTypeName;
            this.propertyName = propertyName;
            this.maxYValueIndex = maxYValueIndex;
            this.initialString = initialString;
            // Starting resultText at the initial string means Cancel hands back the original text.
            resultText = initialString;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.keywordsTextBox = new RichTextBox();
            this.keywordsGroupBox = new GroupBox();
            this.editButton = new Button();
            this.insertButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.descriptionLabel = new Label();
            this.keywordsGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.keywordsTextBox.Location = new Point(16, 24);
            this.keywordsTextBox.Name = StringDecoder.Decode("");
            this.keywordsTextBox.Size = new Size(320, 72);
            this.keywordsTextBox.TabIndex = 0;
            this.keywordsTextBox.Text = StringDecoder.Decode("");
            this.keywordsTextBox.WordWrap = false;
            this.keywordsTextBox.SelectionChanged += new EventHandler(this.keywordsTextBox_SelectionChanged);
            this.keywordsTextBox.KeyDown += new KeyEventHandler(this.keywordsTextBox_KeyDown);
            this.keywordsTextBox.KeyPress += new KeyPressEventHandler(this.keywordsTextBox_KeyPress);
            this.keywordsTextBox.TextChanged += new EventHandler(this.keywordsTextBox_TextChanged);
            this.keywordsGroupBox.Controls.Add(this.editButton);
            this.keywordsGroupBox.Controls.Add(this.insertButton);
            this.keywordsGroupBox.Controls.Add(this.keywordsTextBox);
            this.keywordsGroupBox.Location = new Point(8, 64);
            this.keywordsGroupBox.Name = StringDecoder.Decode("");
            this.keywordsGroupBox.Size = new Size(520, 104);
            this.keywordsGroupBox.TabIndex = 1;
            this.keywordsGroupBox.TabStop = false;
            this.keywordsGroupBox.Text = StringDecoder.Decode("");
            this.editButton.Enabled = false;
            this.editButton.Location = new Point(352, 64);
            this.editButton.Name = StringDecoder.Decode("");
            this.editButton.Size = new Size(152, 23);
            this.editButton.TabIndex = 2;
            this.editButton.Text = StringDecoder.Decode("");
            this.editButton.Click += new EventHandler(this.editButton_Click);
            this.insertButton.Location = new Point(352, 32);
            this.insertButton.Name = StringDecoder.Decode("");
            this.insertButton.Size = new Size(152, 23);
            this.insertButton.TabIndex = 1;
            this.insertButton.Text = StringDecoder.Decode("");
            this.insertButton.Click += new EventHandler(this.insertButton_Click);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(176, 180);
            this.okButton.Name = StringDecoder.Decode("");
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = StringDecoder.Decode("");
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(288, 180);
            this.cancelButton.Name = StringDecoder.Decode("");
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = StringDecoder.Decode("");
            this.descriptionLabel.Location = new Point(8, 8);
            this.descriptionLabel.Name = StringDecoder.Decode("");
            this.descriptionLabel.Size = new Size(528, 48);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = StringDecoder.Decode("");
            this.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(538, 215);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.keywordsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode("");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringDecoder.Decode("");
            this.Load += new EventHandler(this.KeywordEditorForm_Load);
            this.keywordsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Keywords are gathered before the first render because GetColoredText iterates
        /// keywordList and would fail on null.
        /// </summary>
        private void KeywordEditorForm_Load(object sender, EventArgs e)
        {
            descriptionLabel.Text = descriptionLabel.Text.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            keywordList = this.GetApplicableKeywords();
            if (keywordList.Count == 0)
            {
                insertButton.Enabled = false;
                editButton.Enabled = false;
            }
            // This first render also sets selectedKeywordLength to 0 or more, so the -1 starting
            // value is gone once the form is shown.
            keywordsTextBox.Rtf = this.GetRtfText(initialString);
        }

        /// <summary>
        /// Opens the picker empty and inserts the chosen keyword at the caret, or right after the
        /// keyword the caret is in.
        /// </summary>
        private void insertButton_Click(object sender, EventArgs e)
        {
            KeywordEditorForm2 pickerForm = new KeywordEditorForm2(keywordList, string.Empty, maxYValueIndex);
            if (pickerForm.ShowDialog() == DialogResult.OK)
            {
                // If the caret is inside a keyword, the new keyword goes after that
                // keyword so the existing keyword is left whole.
                if (selectedKeywordLength > 0)
                {
                    keywordsTextBox.SelectionStart = selectedKeywordStart + selectedKeywordLength;
                    keywordsTextBox.SelectionLength = 0;
                    keywordsTextBox.SelectedText = StringDecoder.Decode("") + pickerForm.keyword;
                }
                else
                {
                    // Here selectedKeywordLength is 0, so nothing is selected and the keyword is
                    // inserted at the caret without replacing text.
                    keywordsTextBox.SelectionLength = selectedKeywordLength;
                    keywordsTextBox.SelectedText = pickerForm.keyword;
                }
            }
            keywordsTextBox.Focus();
        }

        /// <summary>
        /// Runs only while the button is enabled, which GetColoredText allows only when a keyword
        /// lies under the caret, so the recorded range is valid here.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            string keywordText = keywordsTextBox.Text.Substring(selectedKeywordStart, selectedKeywordLength);
            KeywordEditorForm2 pickerForm = new KeywordEditorForm2(keywordList, keywordText, maxYValueIndex);
            if (pickerForm.ShowDialog() == DialogResult.OK)
            {
                int start = selectedKeywordStart;
                int length = selectedKeywordLength;
                // Splices the new keyword in place of the old range; assigning Text raises
                // TextChanged, which re-renders the colouring.
                keywordsTextBox.Text = keywordsTextBox.Text.Substring(0, start) + pickerForm.keyword + keywordsTextBox.Text.Substring(start + length);
                // The caret goes just past the new keyword, e.g. start 5 with a 7-character
                // keyword puts it at 12.
                keywordsTextBox.SelectionStart = start + pickerForm.keyword.Length;
            }
            keywordsTextBox.Focus();
        }

        /// <summary>
        /// Rebuilds the RTF from the plain text after every edit, so the colouring follows the
        /// text.
        /// </summary>
        private void keywordsTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                // Assigning Rtf moves the caret, so the selection is saved here and restored
                // afterwards.
                int selectionStart = keywordsTextBox.SelectionStart;
                int selectionLength = keywordsTextBox.SelectionLength;
                keywordsTextBox.Rtf = this.GetRtfText(keywordsTextBox.Text);
                keywordsTextBox.SelectionStart = selectionStart;
                keywordsTextBox.SelectionLength = selectionLength;
                updating = false;
            }
        }

        private void keywordsTextBox_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while Shift is held so a selection being extended isn't collapsed by the
            // re-render, which sets SelectionLength to 0.
            if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift && !updating)
            {
                updating = true;
                string previousKeywordInfo = selectedKeywordInfo;
                // Called mainly for its side effects: it recomputes the keyword under the caret
                // and the edit button's state before the RTF is used.
                string rtfText = this.GetRtfText(keywordsTextBox.Text);
                // The box is redrawn only when the caret has moved onto another keyword or off
                // one, which avoids a full redraw on every caret move.
                if (previousKeywordInfo != selectedKeywordInfo)
                {
                    int selectionStart = keywordsTextBox.SelectionStart;
                    keywordsTextBox.Rtf = rtfText;
                    keywordsTextBox.SelectionStart = selectionStart;
                    keywordsTextBox.SelectionLength = 0;
                }
                updating = false;
            }
        }

        private void keywordsTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only acts when a brace is typed where the text is blue; the typed character is
            // suppressed, a decoded text goes in instead, and the caret moves back one position.
            if (e.KeyChar == '{' && keywordsTextBox.SelectionColor == Color.Blue)
            {
                e.Handled = true;
                keywordsTextBox.SelectedText = StringDecoder.Decode("");
                keywordsTextBox.SelectionStart = keywordsTextBox.SelectionStart - 1;
            }
        }

        private void keywordsTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete inside a keyword removes the whole keyword rather than one character;
            // e.Handled stops the normal delete.
            if (e.KeyCode == Keys.Delete && selectedKeywordStart >= 0 && selectedKeywordLength > 0)
            {
                int start = selectedKeywordStart;
                string text = keywordsTextBox.Text.Substring(0, selectedKeywordStart);
                text += keywordsTextBox.Text.Substring(selectedKeywordStart + selectedKeywordLength);
                // Setting Text triggers TextChanged, which re-renders and recomputes the range
                // before the caret is put back at the old start.
                keywordsTextBox.Text = text;
                keywordsTextBox.SelectionStart = start;
                e.Handled = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Takes the plain Text, not the RTF, so no colour markup reaches the result.
            resultText = keywordsTextBox.Text;
            resultText = resultText.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            resultText = resultText.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
        }

        /// <summary>
        /// Wraps the coloured text between decoded leading pieces and a decoded trailer; it also
        /// updates the caret-keyword fields and the edit button through GetColoredText.
        /// </summary>
        private string GetRtfText(string text)
        {
            string rtf = string.Empty;
            rtf = StringDecoder.Decode("");
            rtf += StringDecoder.Decode("");
            rtf += StringDecoder.Decode("");
            rtf += this.GetColoredText(text);
            rtf += StringDecoder.Decode("");
            return rtf;
        }

        /// <summary>
        /// Returns the text with markup around every keyword occurrence and, as a side effect,
        /// records which occurrence holds the caret.
        /// </summary>
        private string GetColoredText(string text)
        {
            string result = text;
            string keywordInfoText = string.Empty;
            selectedKeywordStart = -1;
            selectedKeywordLength = 0;
            // The caret offset is in plain text, so it is shifted below to follow the growing
            // marked-up text.
            int selectionPosition = keywordsTextBox.SelectionStart;
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            int backslashCount = 0;
            int index;
            for (index = 0; index < result.Length && index < selectionPosition; ++index)
            {
                if (result[index] == '\\')
                    ++backslashCount;
            }
            // Each backslash before the caret moves the tracked position one further, e.g. a caret
            // at 10 with two backslashes before it becomes 12.
            selectionPosition += backslashCount;
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            foreach (Dundas.Charting.WinControl.Utilities.KeywordInfo keywordInfo in keywordList)
            {
                string[] keywords = keywordInfo.GetKeywords();
                foreach (string keyword in keywords)
                {
                    int searchStart = 0;
                    string trimmedKeyword = keyword.Trim();
                    if (trimmedKeyword.Length > 0)
                    {
                        int startIndex;
                        while ((startIndex = result.IndexOf(trimmedKeyword, searchStart)) >= 0)
                        {
                            int keywordLength = trimmedKeyword.Length;
                            // A keyword that supports a value index also takes a following Y and
                            // one digit, e.g. a 4-character keyword followed by Y2 becomes 6 long.
                            if (keywordInfo.SupportsValueIndex && result.Length > startIndex + keywordLength && result[startIndex + keywordLength] == 'Y')
                            {
                                ++keywordLength;
                                if (result.Length > startIndex + keywordLength && char.IsDigit(result[startIndex + keywordLength]))
                                    ++keywordLength;
                            }
                            // A keyword that supports formatting and is followed by an opening
                            // brace extends through the index that the search below finds.
                            if (keywordInfo.SupportsFormatting && result.Length > startIndex + keywordLength && result[startIndex + keywordLength] == '{')
                            {
                                ++keywordLength;
                                int closingBraceIndex = result.IndexOf(StringDecoder.Decode(""), startIndex + keywordLength);
                                if (closingBraceIndex >= 0)
                                    keywordLength = keywordLength + closingBraceIndex - startIndex - keywordLength + 1;
                            }
                            // The caret counts as inside when it is after the first character and
                            // no further than just past the end, e.g. start 10 and length 6 give
                            // positions 11 to 16.
                            bool isSelected = selectionPosition > startIndex && selectionPosition <= startIndex + keywordLength;
                            string prefix = result.Substring(0, startIndex);
                            string emptyText = string.Empty;
                            string colorTag = emptyText + StringDecoder.Decode("");
                            if (isSelected)
                            {
                                keywordInfoText = keywordInfo.Name;
                                keywordInfoText = keywordInfoText + StringDecoder.Decode("") + startIndex.ToString();
                                selectedKeywordStart = startIndex;
                                // Removes the shift added so far, turning the start back into a
                                // plain-text offset that editing and Delete can use.
                                selectedKeywordStart -= selectionPosition - keywordsTextBox.SelectionStart;
                                selectedKeywordLength = keywordLength;
                                colorTag += StringDecoder.Decode("");
                            }
                            string underlineTag = colorTag + StringDecoder.Decode("");
                            string hiddenTag = underlineTag + StringDecoder.Decode("");
                            string keywordBody = hiddenTag + result.Substring(startIndex + 1, keywordLength - 1);
                            string closeColorTag = keywordBody + StringDecoder.Decode("");
                            if (isSelected)
                                closeColorTag += StringDecoder.Decode("");
                            string rtfKeyword = closeColorTag + StringDecoder.Decode("") + StringDecoder.Decode("");
                            string combined = prefix + rtfKeyword;
                            string replaced = combined + result.Substring(startIndex + keywordLength);
                            result = replaced;
                            if (startIndex < selectionPosition)
                                selectionPosition += rtfKeyword.Length - keywordLength;
                            // Searching resumes after the inserted markup so the same occurrence
                            // is not found again, which would loop forever.
                            searchStart = startIndex + rtfKeyword.Length;
                        }
                    }
                }
            }
            selectedKeywordInfo = keywordInfoText;
            // The edit button is enabled only while the caret is inside a keyword, which
            // editButton_Click relies on.
            if (selectedKeywordInfo.Length > 0)
                editButton.Enabled = true;
            else
                editButton.Enabled = false;
            // These replacements run after all keyword markup has been added, so they also apply
            // to that markup.
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            result = result.Replace(StringDecoder.Decode(""), StringDecoder.Decode(""));
            return result;
        }

        /// <summary>
        /// Keeps only keywords whose comma-separated AppliesToTypes holds classTypeName and whose
        /// AppliesToProperties holds propertyName; entries are trimmed and compared exactly, so "A,
        /// B" matches B. A null registry or an empty name gives an empty list.
        /// </summary>
        private ArrayList GetApplicableKeywords()
        {
            ArrayList keywords = new ArrayList();
            if (keywordRegistry != null)
            {
                if (propertyName.Length > 0)
                {
                    if (classTypeName.Length > 0)
                    {
                        foreach (
                            Dundas.Charting.WinControl.Utilities.KeywordInfo keywordInfo in keywordRegistry.KeywordsList
                        )
                        {
                            bool typeMatches = false;
                            string[] types = keywordInfo.AppliesToTypes.Split(new char[]
                            {
                                ','
                            });
                            foreach (string type in types)
                            {
                                if (classTypeName == type.Trim())
                                {
                                    typeMatches = true;
                                    break;
                                }
                            }
                            if (typeMatches)
                            {
                                string[] properties = keywordInfo.AppliesToProperties.Split(new char[]
                                {
                                    ','
                                });
                                foreach (string property in properties)
                                {
                                    if (propertyName == property.Trim())
                                    {
                                        keywords.Add((object) keywordInfo);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return keywords;
        }
    }
}
