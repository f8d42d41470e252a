/*
 * Builds one data-entry cell from a FieldDef: a bold caption label, a description label and a
 * single-line text box whose size and casing come from the definition. Each keystroke is cased and
 * then filtered through FieldDef.IsValidChar. On Validating, Valid checks the whole value, marks
 * errors with an ErrorProvider and cancels the focus change until the value passes. Text-change
 * and error notifications are kept in the component Events list under private key objects, while
 * NotifyEnter attaches straight to the text box. ProcessDialogKey decides whether Enter raises
 * TextBoxEnter or acts as Tab, and the Set methods load suggestion lists or show pick dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRANOZA.Snippet.UserControls.Resources;
using System.Text.RegularExpressions;

namespace DRANOZA.Snippet.UserControls
{
    public partial class MainTableFieldControl : UserControl
    {
        #region 公共属性

        private string caption;
        public event KeyEventHandler TextBoxEnter;
        public MainTableFieldControl()
        {
            // Without a FieldDef, key filtering is skipped, Valid accepts everything and the
            // labels stay empty.
            this.FieldDef = null;
            InitializeComponent();
        }

        public MainTableFieldControl(FieldDef field)
        {
            InitializeComponent();
            this.FieldDef = field;
            // MaxLength also serves as the smallest width in pixels, so a MaxLength of 300 makes
            // the box at least 300 wide.
            int minWidth = this.FieldDef.MaxLength;
            textBox.MaxLength = this.FieldDef.MaxLength;

            textBox.Multiline = false;
            lblName.Text = this.FieldDef.Caption + ":";
            label.Text = this.FieldDef.Description;
            // The width is the larger of the two label widths added together and MaxLength; for
            // example, labels of 80 and 60 with MaxLength 100 give 140.
            int maxWidth = Math.Max(label.PreferredSize.Width + lblName.PreferredWidth, minWidth);
            // The height is the description label's height plus 10 plus the text box's height.
            this.Size = new Size(maxWidth + 1, label.PreferredSize.Height + 10 + textBox.Size.Height);
            textBox.Size = new Size(maxWidth, textBox.PreferredSize.Height);
            // CharCaseing is mapped onto CharacterCasing by member name, so any value other than
            // None needs a CharacterCasing member with the same name, such as Upper or Lower, or
            // Enum.Parse throws.
            if (this.FieldDef.CharCaseing.ToString().ToUpper() != "NONE")
                textBox.CharacterCasing = (CharacterCasing)Enum.Parse(typeof(CharacterCasing), this.FieldDef.CharCaseing.ToString());
        }
        /// <summary>
        /// 验证器
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        private readonly Regex m_regex = new Regex("[a-z0-9]", RegexOptions.IgnoreCase);

        private readonly Service.RegexMatch regexMatch = new Service.RegexMatch();
        [System.ComponentModel.Browsable(true)]
        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                // The label shows the resource lookup's result for value, while the getter returns
                // value as it was given. The FieldDef constructor sets lblName directly and leaves
                // this backing field null.
                lblName.Text = Resources.Resources.GetCurrentCultureString(value) + ":";
                caption = value;
            }
        }

        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                // Cuts the text to the box's limit, so MaxLength 4 turns "12345" into "1234".
                textBox.Text = value.Length > textBox.MaxLength ? value.Substring(0, textBox.MaxLength) : value;
            }
        }

        public Color TitleBackColor
        {
            get
            {
                // Despite its name, this reads and writes the text colour of the description
                // label.
                return label.ForeColor;
            }
            set
            {
                label.ForeColor = value;
            }
        }

        public FieldDef FieldDef
        {
            get;
            set;
        }
        /// <summary>
        /// Starts at 0 and keeps its last value when a pick dialog is cancelled.
        /// </summary>
        public int PopSelectRowIndex
        {
            get;
            set;
        }

        #endregion
        /// <summary>
        /// Keys into the inherited Events list: each keyed event below adds and removes handlers
        /// under one key, and raising it looks the delegate up by the same key.
        /// </summary>
        private readonly object notifyLookup = new object();
        private readonly object notifySwitchFocus = new object();
        private readonly object notifyTextChanged = new object();
        private readonly object notifyError = new object();

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Passes the box's TextChanged on to NotifyTextChanged handlers, with this control as
            // the sender.
            EventHandler handler = (EventHandler)Events[notifyTextChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void MainTableFieldControl_GotFocus(object sender, EventArgs e)
        {
            // Focus given to the user control is passed on to its text box.
            textBox.Focus();
        }

        /// <summary>
        /// Upper or Lower casing changes the case first; then disallowed printable keys are
        /// swallowed by setting the char to '\0'. Control keys always pass.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (FieldDef == null) return;
            if (FieldDef.CharCaseing.ToString() == "Upper")
            {
                // Casing runs before the validity test, so IsValidChar sees the already-cased
                // character.
                e.KeyChar = char.ToUpper(e.KeyChar);

            }
            else if (FieldDef.CharCaseing.ToString() == "Lower")
            {
                e.KeyChar = char.ToLower(e.KeyChar);
            }
            if (!char.IsControl(e.KeyChar) && !FieldDef.IsValidChar(e.KeyChar))
            {
                e.KeyChar = '\0';
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                // With nothing selected, Ctrl+C first selects everything so that the copy which
                // follows takes the whole value.
                if (textBox.SelectionLength == 0) textBox.SelectAll();
            }
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (FieldDef == null)
            {
                return;
            }
        }

        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Valid(FieldDef, textBox.Text))
            {
                // Cancelling keeps focus in the box until Valid passes.
                e.Cancel = true;
            }
        }

        private bool Valid(FieldDef field, string value)
        {
            // Empty input passes before any check runs, so MinLength is never enforced on an empty
            // box.
            if (field == null || string.IsNullOrEmpty(value)) return true;
            // 直接正则验证
            string regex = field.Regex;

            // The rule applies to the whole value for every FieldType, and a failure returns
            // before the Date and length checks.
            if (regex != string.Empty)
            {
                // A value that does not meet the rule shows the rule description and raises
                // NotifyError.
                if (!regexMatch.IsRegexMatch(regex, value))
                {
                    errorProvider.SetError(this, FieldDef.RegexDescription);
                    EventHandler errHandler = (EventHandler)Events[notifyError];
                    if (errHandler != null)
                    {
                        errHandler(this, EventArgs.Empty);
                    }
                    return false;
                }

            }
            // Date fields return the date check's result directly, so MinLength is not checked for
            // them.
            if (field.FieldType == FieldType.Date)
            {
                // A value that is not a valid date marks the error.
                bool success = regexMatch.DateValidate(value);
                if (!success) errorProvider.SetError(this, "日期格式错误");
                else errorProvider.SetError(this, "");
                return success;
            }
            else if (value != "" && value.Length < field.MinLength)
            {
                errorProvider.SetError(this, "长度不够");
                return false;
            }
            // Setting an empty message removes the error mark left by an earlier failure.
            errorProvider.SetError(this, "");
            return true;
        }
        #region notify event


        /// <summary>Fired when the text changes.</summary>
        public event EventHandler NotifyTextChanged
        {
            add
            {
                Events.AddHandler(notifyTextChanged, value);
            }
            remove
            {
                Events.RemoveHandler(notifyTextChanged, value);
            }
        }

        /// <summary>Fired on a validation error.</summary>
        public event EventHandler NotifyError
        {
            add
            {
                Events.AddHandler(notifyError, value);
            }
            remove
            {
                Events.RemoveHandler(notifyError, value);
            }
        }



        public event EventHandler NotifySwitchFocus
        {
            add
            {
                Events.AddHandler(notifySwitchFocus, value);
            }
            remove
            {
                Events.RemoveHandler(notifySwitchFocus, value);
            }
        }

        public event EventHandler NotifyLookup
        {
            add
            {
                Events.AddHandler(notifyLookup, value);
            }
            remove
            {
                Events.RemoveHandler(notifyLookup, value);
            }
        }

        /// <summary>
        /// Unlike the keyed events, these handlers are attached to the text box itself, so the
        /// sender they receive is the text box.
        /// </summary>
        public event EventHandler NotifyEnter
        {
            add
            {
                textBox.Enter += value;
            }
            remove
            {
                textBox.Enter -= value;
            }
        }
        #endregion


        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter goes to TextBoxEnter when one is attached and the field is not AutoSource, or
            // is EC entry (or has no FieldDef); otherwise Enter becomes Tab and moves to the next
            // control.
            if (keyData == Keys.Return && (FieldDef == null || FieldDef.TipsShowStyle != "AutoSource" || FieldDef.EntryType == EntryType.EC) && TextBoxEnter != null)
            {
                // Execution then goes on to base.ProcessDialogKey, so the default Enter handling
                // still runs after the handler.
                TextBoxEnter(this, new KeyEventArgs(keyData));
            }
            else if (keyData == Keys.Return)
            {
                // Returning true marks Enter as handled. For example, TipsShowStyle "AutoSource"
                // with EntryType Double ends here even when a handler is attached.
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        public void SetAutoSourceTip(System.Data.DataTable sourceData)
        {
            if (sourceData != null && sourceData.Rows.Count > 0)
            {
                // Only the first column is read, as a string, so each row gives one suggestion; a
                // null or empty table leaves any earlier suggestion list in place.
                string[] tgt = sourceData.AsEnumerable().Select(d => d.Field<string>(0)).ToArray();
                textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                source.AddRange(tgt);
                textBox.AutoCompleteCustomSource = source;
            }
        }
        public int SetPopFrameTip(System.Data.DataTable PopFrameDataSource)
        {
            // A null table skips the dialog; otherwise the row index changes only when the dialog
            // closes with OK, so a cancel returns the previous index.
            if (PopFrameDataSource != null)
            {
                using (PopTip tip = new PopTip(PopFrameDataSource))
                    if (tip.ShowDialog() == DialogResult.OK)
                        PopSelectRowIndex = tip.SelectRowIndex;
            }
            return PopSelectRowIndex;
        }
        public void PopKeyFieldCheckForm()
        {
            // The check form receives this control and is disposed once its modal session ends.
            using (KeyFieldCheckForm checkForm = new KeyFieldCheckForm(this))
                checkForm.ShowDialog();
        }
    }
}
